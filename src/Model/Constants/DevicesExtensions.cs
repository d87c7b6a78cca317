/*
 * Converts between Devices values, their names, localization keys and resolved display text using
 * explicit switch statements, and parses names or integer text back into Devices. Only L and R are
 * named; every method sends any other numeric value to a default branch. The three description
 * methods must keep the same keys ("left", "right"), or the attribute, the raw key and the shown
 * text would disagree.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class DevicesExtensions
{
    /// <summary>
    /// Number of named members, equal to the length of the arrays from GetValues and GetNames.
    /// </summary>
    public const int Length = 2;

    public static bool HasLocalizableDescription(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return true;
			case Devices.R: return true;
            default: return false;
        }
    }

    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return new LocalizableDescriptionAttribute(@"left");
			case Devices.R: return new LocalizableDescriptionAttribute(@"right");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return @"left";
			case Devices.R: return @"right";
            default: return null;
        }
    }

    /// <summary>
    /// Where the two methods above return null for an unnamed value, this one returns the literal
    /// text "&lt;null&gt;", so the result can be displayed without a null check.
    /// </summary>
    public static string GetLocalizedDescription(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"left");
			case Devices.R: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"right");
            default: return "<null>";
        }
    }

    public static string ToStringFast(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return "L";
			case Devices.R: return "R";
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this Devices value)
    {
        switch (value)
        {
            case Devices.L: return true;
			case Devices.R: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Exact, case-sensitive match on member names only; a null name falls to default and gives
    /// false.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"L": return true;
			case @"R": return true;
            default: return false;
        }
    }

    /// <summary>
    /// Names are tried before numbers. With ignoreCase false, "r" fails both name checks and
    /// int.TryParse, so the result is false. Any integer text is cast without a range check: "7"
    /// returns true with (Devices)7, for which IsDefined(value) is false.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out Devices value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("L", comparison)) { value = Devices.L; return true; }
			if (s.Equals("R", comparison)) { value = Devices.R; return true; }
			if (int.TryParse(name, out var i)) { value = (Devices)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// Builds a new array on each call, in the same order as GetNames, so index i in one
    /// corresponds to index i in the other.
    /// </summary>
    public static Devices[] GetValues()
    {
        return new Devices[]
        {
            Devices.L,
            Devices.R,
        };
    }

    public static string[] GetNames()
    {
        return new string[]
        {
            "L",
            "R",
        };
    }
}
