/*
 * Maps the four LegacyWearStates members to names, localization keys and resolved text, and parses
 * text back into values, using plain switches and ordinal string comparisons. Every named member,
 * including None, has a description: None uses the key "event_none", and R, L and Both use
 * "right", "left" and "both". GetLocalizableDescriptionAttribute, GetLocalizableDescription and
 * GetLocalizedDescription each repeat these keys, so a renamed key must change in all three.
 * Values outside the four names get false, null, "<null>" or Enum.ToString text, depending on the
 * method.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class LegacyWearStatesExtensions
{
    /// <summary>
    /// Count of named members, equal to the four entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 4;

    public static bool HasLocalizableDescription(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return true;
			case LegacyWearStates.R: return true;
			case LegacyWearStates.L: return true;
			case LegacyWearStates.Both: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Allocates a new attribute per call; null for any value that is not one of the four members.
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return new LocalizableDescriptionAttribute(@"event_none");
			case LegacyWearStates.R: return new LocalizableDescriptionAttribute(@"right");
			case LegacyWearStates.L: return new LocalizableDescriptionAttribute(@"left");
			case LegacyWearStates.Both: return new LocalizableDescriptionAttribute(@"both");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return @"event_none";
			case LegacyWearStates.R: return @"right";
			case LegacyWearStates.L: return @"left";
			case LegacyWearStates.Both: return @"both";
            default: return null;
        }
    }

    /// <summary>
    /// The keys go to Loc.Resolve and its result is returned unchanged; only unnamed values bypass
    /// it and yield the literal "&lt;null&gt;".
    /// </summary>
    public static string GetLocalizedDescription(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"event_none");
			case LegacyWearStates.R: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"right");
			case LegacyWearStates.L: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"left");
			case LegacyWearStates.Both: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"both");
            default: return "<null>";
        }
    }

    public static string ToStringFast(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return "None";
			case LegacyWearStates.R: return "R";
			case LegacyWearStates.L: return "L";
			case LegacyWearStates.Both: return "Both";
            // Any value not named above is formatted by Enum.ToString.
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this LegacyWearStates value)
    {
        switch (value)
        {
            case LegacyWearStates.None: return true;
			case LegacyWearStates.R: return true;
			case LegacyWearStates.L: return true;
			case LegacyWearStates.Both: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Matches names exactly and case-sensitively, so "both" is false here even though TryParse can
    /// accept it with ignoreCase.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"None": return true;
			case @"R": return true;
			case @"L": return true;
			case @"Both": return true;
            default: return false;
        }
    }

    /// <summary>
    /// Worked cases: "Both" gives Both; "both" gives Both only when ignoreCase is true, and
    /// otherwise fails every name test and int.TryParse, returning false. Numeric text is cast with
    /// no range check, so "9" returns true with a value IsDefined(value) rejects. A null name
    /// returns false with value set to default.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out LegacyWearStates value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("None", comparison)) { value = LegacyWearStates.None; return true; }
			if (s.Equals("R", comparison)) { value = LegacyWearStates.R; return true; }
			if (s.Equals("L", comparison)) { value = LegacyWearStates.L; return true; }
			if (s.Equals("Both", comparison)) { value = LegacyWearStates.Both; return true; }
			if (int.TryParse(name, out var i)) { value = (LegacyWearStates)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// New array on every call, so callers may change it freely; same order as GetNames.
    /// </summary>
    public static LegacyWearStates[] GetValues()
    {
        return new LegacyWearStates[]
        {
            LegacyWearStates.None,
            LegacyWearStates.R,
            LegacyWearStates.L,
            LegacyWearStates.Both,
        };
    }

    public static string[] GetNames()
    {
        return new string[]
        {
            "None",
            "R",
            "L",
            "Both",
        };
    }
}
