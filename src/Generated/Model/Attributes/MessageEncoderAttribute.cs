/*
 * Class-only attribute taking one MsgIds argument; it declares no members of its own.
 */
using System;
using GalaxyBudsClient.Message;

namespace GalaxyBudsClient.Generated.Model.Attributes;

[AttributeUsage(AttributeTargets.Class)]
internal class MessageEncoderAttribute(MsgIds msgId) : Attribute;
