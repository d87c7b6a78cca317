/*
 * Gives DevicesInverted the same switch-based helpers as its sibling enums: name and key lookup,
 * localized text through Loc.Resolve, membership checks, parsing, and value and name lists. The
 * switches test R before L, while TryParse, GetValues and GetNames put L first. Because every case
 * is distinct, that order changes no result. Keys follow the member, not the position, so R always
 * maps to "right" and L to "left".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class DevicesInvertedExtensions
{
    /// <summary>
    /// Count of named members, matching the two entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 2;

    public static bool HasLocalizableDescription(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return true;
			case DevicesInverted.L: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Creates a new attribute instance on each call holding the same key that
    /// GetLocalizableDescription returns; an unnamed value gives null.
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return new LocalizableDescriptionAttribute(@"right");
			case DevicesInverted.L: return new LocalizableDescriptionAttribute(@"left");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return @"right";
			case DevicesInverted.L: return @"left";
            default: return null;
        }
    }

    public static string GetLocalizedDescription(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"right");
			case DevicesInverted.L: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"left");
            // Unnamed values return the text "<null>" instead of null, unlike the two key methods
            // above.
            default: return "<null>";
        }
    }

    public static string ToStringFast(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return "R";
			case DevicesInverted.L: return "L";
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this DevicesInverted value)
    {
        switch (value)
        {
            case DevicesInverted.R: return true;
			case DevicesInverted.L: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Case-sensitive and exact; null or any other text reaches default and returns false.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"R": return true;
			case @"L": return true;
            default: return false;
        }
    }

    /// <summary>
    /// With ignoreCase true, "l" matches L through OrdinalIgnoreCase. Text that matches no name but
    /// parses as an integer is cast directly, so "2" succeeds even though IsDefined would reject
    /// the resulting value. Null input skips every check and leaves value at default with false.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out DevicesInverted value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("L", comparison)) { value = DevicesInverted.L; return true; }
			if (s.Equals("R", comparison)) { value = DevicesInverted.R; return true; }
			if (int.TryParse(name, out var i)) { value = (DevicesInverted)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// Returns a fresh array each call, ordered L then R to line up index by index with GetNames.
    /// </summary>
    public static DevicesInverted[] GetValues()
    {
        return new DevicesInverted[]
        {
            DevicesInverted.L,
            DevicesInverted.R,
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
