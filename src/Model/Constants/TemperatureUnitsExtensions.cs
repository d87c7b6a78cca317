/*
 * Maps the two TemperatureUnits members to the one-letter descriptions "F" and "C" and to their
 * names, and parses names or integer text back. The letters are not accepted by TryParse or
 * IsDefined(string), which match only "Fahrenheit" and "Celsius".
 */
using System;
using System.ComponentModel;

namespace GalaxyBudsClient.Model.Constants;

public static class TemperatureUnitsExtensions
{
    /// <summary>
    /// Must equal the two entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 2;

    public static bool HasDescription(this TemperatureUnits value)
    {
        return value is TemperatureUnits.Fahrenheit or TemperatureUnits.Celsius;
    }

    public static DescriptionAttribute? GetDescriptionAttribute(this TemperatureUnits value)
    {
        return value switch
        {
            TemperatureUnits.Fahrenheit => new DescriptionAttribute("F"),
            TemperatureUnits.Celsius => new DescriptionAttribute("C"),
            _ => default,
        };
    }

    /// <summary>
    /// Same letters as GetDescriptionAttribute, as a plain string. Unnamed values give null.
    /// </summary>
    public static string? GetDescription(this TemperatureUnits value)
    {
        return value switch
        {
            TemperatureUnits.Fahrenheit => "F",
            TemperatureUnits.Celsius => "C",
            _ => default,
        };
    }

    public static string ToStringFast(this TemperatureUnits value)
    {
        return value switch
        {
            TemperatureUnits.Fahrenheit => nameof(TemperatureUnits.Fahrenheit),
            TemperatureUnits.Celsius => nameof(TemperatureUnits.Celsius),
            _ => value.ToString(),
        };
    }

    public static bool IsDefined(this TemperatureUnits value)
    {
        return value is TemperatureUnits.Fahrenheit or TemperatureUnits.Celsius;
    }

    public static bool IsDefined(string name)
    {
        return name switch
        {
            nameof(TemperatureUnits.Fahrenheit) => true,
            nameof(TemperatureUnits.Celsius) => true,
            _ => false,
        };
    }

    /// <summary>
    /// With ignoreCase true, "celsius" gives Celsius. "C" matches neither name and is not an
    /// integer, so it returns false. Integer text is cast without checking it against the two
    /// members.
    /// </summary>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out TemperatureUnits value, bool ignoreCase = false)
    {
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        switch (name)
        {
            case string _ when name.Equals(nameof(TemperatureUnits.Fahrenheit), comparison):
                value = TemperatureUnits.Fahrenheit;
                return true;
            case string _ when name.Equals(nameof(TemperatureUnits.Celsius), comparison):
                value = TemperatureUnits.Celsius;
                return true;
            case string _ when int.TryParse(name, out var number):
                value = (TemperatureUnits)number;
                return true;
        }

        // Reached for null, non-matching text or int overflow, and leaves the zero value in value.
        value = default;
        return false;
    }

    public static TemperatureUnits[] GetValues()
    {
        return
        [
            TemperatureUnits.Fahrenheit,
            TemperatureUnits.Celsius,
        ];
    }

    public static string[] GetNames()
    {
        return [nameof(TemperatureUnits.Fahrenheit), nameof(TemperatureUnits.Celsius)];
    }
}
