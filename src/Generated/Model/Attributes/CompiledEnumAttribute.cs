/*
 * Marker attribute for enums, named in CompiledEnums' unknown-type error message; it carries no
 * data.
 */
using System;

namespace GalaxyBudsClient.Generated.Model.Attributes;

[AttributeUsage(AttributeTargets.Enum)]
internal class CompiledEnumAttribute : Attribute;
