/*
 * Offers Fahrenheit and Celsius, each with its unit letter as a Description.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using System.ComponentModel;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum TemperatureUnits
{
    [Description("F")]
    Fahrenheit,
    [Description("C")]
    Celsius,
}
