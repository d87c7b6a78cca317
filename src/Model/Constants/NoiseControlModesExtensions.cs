/*
 * Converts NoiseControlModes values to names, localization keys and resolved text, and back from
 * text, through explicit switches. The keys do not follow the member names: NoiseReduction uses
 * "anc" and AmbientSound uses "mainpage_ambient_sound". ToStringFast and the description methods
 * therefore draw on unrelated strings, and a name change does not affect the displayed text. The
 * same key must appear in all three description methods for a member.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class NoiseControlModesExtensions
{
    /// <summary>
    /// Count of named members, equal to the number of entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 4;

    public static bool HasLocalizableDescription(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return true;
			case NoiseControlModes.AmbientSound: return true;
			case NoiseControlModes.NoiseReduction: return true;
			case NoiseControlModes.Adaptive: return true;
            default: return false;
        }
    }

    /// <summary>
    /// New attribute instance on every call; null for any value that is not one of the four
    /// members.
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return new LocalizableDescriptionAttribute(@"off");
			case NoiseControlModes.AmbientSound: return new LocalizableDescriptionAttribute(@"mainpage_ambient_sound");
			case NoiseControlModes.NoiseReduction: return new LocalizableDescriptionAttribute(@"anc");
			case NoiseControlModes.Adaptive: return new LocalizableDescriptionAttribute(@"adaptive");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return @"off";
			case NoiseControlModes.AmbientSound: return @"mainpage_ambient_sound";
			case NoiseControlModes.NoiseReduction: return @"anc";
			case NoiseControlModes.Adaptive: return @"adaptive";
            default: return null;
        }
    }

    /// <summary>
    /// Passes the member's key to Loc.Resolve and returns its result; unnamed values get the
    /// literal "&lt;null&gt;" instead.
    /// </summary>
    public static string GetLocalizedDescription(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"off");
			case NoiseControlModes.AmbientSound: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"mainpage_ambient_sound");
			case NoiseControlModes.NoiseReduction: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"anc");
			case NoiseControlModes.Adaptive: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"adaptive");
            default: return "<null>";
        }
    }

    public static string ToStringFast(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return "Off";
			case NoiseControlModes.AmbientSound: return "AmbientSound";
			case NoiseControlModes.NoiseReduction: return "NoiseReduction";
			case NoiseControlModes.Adaptive: return "Adaptive";
            // Any unnamed value is formatted by Enum.ToString.
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this NoiseControlModes value)
    {
        switch (value)
        {
            case NoiseControlModes.Off: return true;
			case NoiseControlModes.AmbientSound: return true;
			case NoiseControlModes.NoiseReduction: return true;
			case NoiseControlModes.Adaptive: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Case-sensitive, exact comparison against member names, not against localization keys, so
    /// "anc" returns false here.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"Off": return true;
			case @"AmbientSound": return true;
			case @"NoiseReduction": return true;
			case @"Adaptive": return true;
            default: return false;
        }
    }

    /// <summary>
    /// Parses member names only, never localization keys: "anc" is neither a name nor an integer,
    /// so it returns false. "noisereduction" gives NoiseReduction only with ignoreCase true.
    /// Numeric text is cast unchecked, so "20" returns true with a value that IsDefined(value)
    /// reports as false. Null gives false and default.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out NoiseControlModes value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("Off", comparison)) { value = NoiseControlModes.Off; return true; }
			if (s.Equals("AmbientSound", comparison)) { value = NoiseControlModes.AmbientSound; return true; }
			if (s.Equals("NoiseReduction", comparison)) { value = NoiseControlModes.NoiseReduction; return true; }
			if (s.Equals("Adaptive", comparison)) { value = NoiseControlModes.Adaptive; return true; }
			if (int.TryParse(name, out var i)) { value = (NoiseControlModes)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// Returns a new array each time, index-aligned with GetNames.
    /// </summary>
    public static NoiseControlModes[] GetValues()
    {
        return new NoiseControlModes[]
        {
            NoiseControlModes.Off,
            NoiseControlModes.AmbientSound,
            NoiseControlModes.NoiseReduction,
            NoiseControlModes.Adaptive,
        };
    }

    public static string[] GetNames()
    {
        return new string[]
        {
            "Off",
            "AmbientSound",
            "NoiseReduction",
            "Adaptive",
        };
    }
}
