/*
 * Provides switch-based conversions for NoiseControlCycleModes: names, localization keys, resolved
 * text through Loc.Resolve, membership checks, parsing and value lists. Unknown is a named member
 * like AncAmb, AncOff and AmbOff, so it counts toward Length, appears in GetValues and GetNames,
 * passes both IsDefined overloads and has the localization key "unknown". It is the only member
 * for which HasIgnoreDataMember returns true. The three description methods repeat the same four
 * keys and must be changed together.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class NoiseControlCycleModesExtensions
{
    /// <summary>
    /// Count of named members including Unknown, matching the four entries returned by GetValues
    /// and GetNames.
    /// </summary>
    public const int Length = 4;

    public static bool HasLocalizableDescription(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return true;
			case NoiseControlCycleModes.AncOff: return true;
			case NoiseControlCycleModes.AmbOff: return true;
			case NoiseControlCycleModes.Unknown: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Returns a new attribute per call carrying the key; null for any value that is not one of the
    /// four members.
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return new LocalizableDescriptionAttribute(@"touchpad_noise_control_mode_anc_amb");
			case NoiseControlCycleModes.AncOff: return new LocalizableDescriptionAttribute(@"touchpad_noise_control_mode_anc_off");
			case NoiseControlCycleModes.AmbOff: return new LocalizableDescriptionAttribute(@"touchpad_noise_control_mode_amb_off");
			case NoiseControlCycleModes.Unknown: return new LocalizableDescriptionAttribute(@"unknown");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return @"touchpad_noise_control_mode_anc_amb";
			case NoiseControlCycleModes.AncOff: return @"touchpad_noise_control_mode_anc_off";
			case NoiseControlCycleModes.AmbOff: return @"touchpad_noise_control_mode_amb_off";
			case NoiseControlCycleModes.Unknown: return @"unknown";
            default: return null;
        }
    }

    /// <summary>
    /// Resolves the same keys as the two methods above through Loc.Resolve; an unnamed value yields
    /// the literal "&lt;null&gt;" and skips resolution.
    /// </summary>
    public static string GetLocalizedDescription(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"touchpad_noise_control_mode_anc_amb");
			case NoiseControlCycleModes.AncOff: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"touchpad_noise_control_mode_anc_off");
			case NoiseControlCycleModes.AmbOff: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"touchpad_noise_control_mode_amb_off");
			case NoiseControlCycleModes.Unknown: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"unknown");
            default: return "<null>";
        }
    }

    /// <summary>
    /// True for Unknown alone; the three other members and any unnamed value return false.
    /// </summary>
    public static bool HasIgnoreDataMember(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.Unknown: return true;
            default: return false;
        }
    }

    public static string ToStringFast(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return "AncAmb";
			case NoiseControlCycleModes.AncOff: return "AncOff";
			case NoiseControlCycleModes.AmbOff: return "AmbOff";
			case NoiseControlCycleModes.Unknown: return "Unknown";
            // Values outside the four named members fall back to Enum.ToString.
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this NoiseControlCycleModes value)
    {
        switch (value)
        {
            case NoiseControlCycleModes.AncAmb: return true;
			case NoiseControlCycleModes.AncOff: return true;
			case NoiseControlCycleModes.AmbOff: return true;
			case NoiseControlCycleModes.Unknown: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Exact, case-sensitive name check; null or "ancamb" both return false.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"AncAmb": return true;
			case @"AncOff": return true;
			case @"AmbOff": return true;
			case @"Unknown": return true;
            default: return false;
        }
    }

    /// <summary>
    /// Names are checked in switch order before any numeric attempt. "ancoff" parses to AncOff only
    /// with ignoreCase true. Integer text such as "12" is cast straight to NoiseControlCycleModes
    /// and returns true without checking it against the named members. Null input returns false
    /// with value left at default.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out NoiseControlCycleModes value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("AncAmb", comparison)) { value = NoiseControlCycleModes.AncAmb; return true; }
			if (s.Equals("AncOff", comparison)) { value = NoiseControlCycleModes.AncOff; return true; }
			if (s.Equals("AmbOff", comparison)) { value = NoiseControlCycleModes.AmbOff; return true; }
			if (s.Equals("Unknown", comparison)) { value = NoiseControlCycleModes.Unknown; return true; }
			if (int.TryParse(name, out var i)) { value = (NoiseControlCycleModes)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// Fresh array per call in the same order as GetNames, so positions correspond one to one.
    /// </summary>
    public static NoiseControlCycleModes[] GetValues()
    {
        return new NoiseControlCycleModes[]
        {
            NoiseControlCycleModes.AncAmb,
            NoiseControlCycleModes.AncOff,
            NoiseControlCycleModes.AmbOff,
            NoiseControlCycleModes.Unknown,
        };
    }

    public static string[] GetNames()
    {
        return new string[]
        {
            "AncAmb",
            "AncOff",
            "AmbOff",
            "Unknown",
        };
    }
}
