/*
 * Converts PlacementStates to names, localization keys and resolved text through Loc.Resolve, and
 * parses text back, using one switch per operation. All six members have descriptions, but
 * ClosedCase reuses Disconnected's key "placement_disconnected", so the two show the same text
 * while ToStringFast still tells them apart. Idle uses "placement_not_wearing". Keep the keys
 * identical across the three description methods when editing one of them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Model.Interfaces;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class PlacementStatesExtensions
{
    /// <summary>
    /// Count of named members, equal to the six entries of GetValues and GetNames.
    /// </summary>
    public const int Length = 6;

    public static bool HasLocalizableDescription(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return true;
			case PlacementStates.Wearing: return true;
			case PlacementStates.Idle: return true;
			case PlacementStates.Case: return true;
			case PlacementStates.ClosedCase: return true;
			case PlacementStates.Charging: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Creates a new attribute per call. Disconnected and ClosedCase both receive
    /// "placement_disconnected".
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return new LocalizableDescriptionAttribute(@"placement_disconnected");
			case PlacementStates.Wearing: return new LocalizableDescriptionAttribute(@"placement_wearing");
			case PlacementStates.Idle: return new LocalizableDescriptionAttribute(@"placement_not_wearing");
			case PlacementStates.Case: return new LocalizableDescriptionAttribute(@"placement_in_case");
			case PlacementStates.ClosedCase: return new LocalizableDescriptionAttribute(@"placement_disconnected");
			case PlacementStates.Charging: return new LocalizableDescriptionAttribute(@"placement_charging");
            default: return null;
        }
    }

    public static object GetLocalizableDescription(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return @"placement_disconnected";
			case PlacementStates.Wearing: return @"placement_wearing";
			case PlacementStates.Idle: return @"placement_not_wearing";
			case PlacementStates.Case: return @"placement_in_case";
			case PlacementStates.ClosedCase: return @"placement_disconnected";
			case PlacementStates.Charging: return @"placement_charging";
            default: return null;
        }
    }

    /// <summary>
    /// Because ClosedCase shares Disconnected's key, both resolve to the same display text. Any
    /// unnamed value returns the literal "&lt;null&gt;".
    /// </summary>
    public static string GetLocalizedDescription(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_disconnected");
			case PlacementStates.Wearing: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_wearing");
			case PlacementStates.Idle: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_not_wearing");
			case PlacementStates.Case: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_in_case");
			case PlacementStates.ClosedCase: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_disconnected");
			case PlacementStates.Charging: return global::GalaxyBudsClient.Utils.Interface.Loc.Resolve(@"placement_charging");
            default: return "<null>";
        }
    }

    public static string ToStringFast(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return "Disconnected";
			case PlacementStates.Wearing: return "Wearing";
			case PlacementStates.Idle: return "Idle";
			case PlacementStates.Case: return "Case";
			case PlacementStates.ClosedCase: return "ClosedCase";
			case PlacementStates.Charging: return "Charging";
            // Values not named above are formatted by Enum.ToString.
            default: return value.ToString();
        }
    }

    public static bool IsDefined(this PlacementStates value)
    {
        switch (value)
        {
            case PlacementStates.Disconnected: return true;
			case PlacementStates.Wearing: return true;
			case PlacementStates.Idle: return true;
			case PlacementStates.Case: return true;
			case PlacementStates.ClosedCase: return true;
			case PlacementStates.Charging: return true;
            default: return false;
        }
    }

    /// <summary>
    /// Case-sensitive exact match on the six names; a null name falls to default and returns false.
    /// </summary>
    public static bool IsDefined(string name)
    {
        switch (name)
        {
            case @"Disconnected": return true;
			case @"Wearing": return true;
			case @"Idle": return true;
			case @"Case": return true;
			case @"ClosedCase": return true;
			case @"Charging": return true;
            default: return false;
        }
    }

    /// <summary>
    /// Name checks need an exact ordinal match, with case ignored only when ignoreCase is true, so
    /// " Case" with a leading space matches no name. int.TryParse accepts surrounding whitespace
    /// and a sign, so " 3" and "-1" both succeed and are cast without a range check. A null name
    /// returns false with value at default.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string name, out PlacementStates value, bool ignoreCase = false)
    {
        var comparison = (ignoreCase)
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        if (name is { } s)
        {
            if (s.Equals("Disconnected", comparison)) { value = PlacementStates.Disconnected; return true; }
			if (s.Equals("Wearing", comparison)) { value = PlacementStates.Wearing; return true; }
			if (s.Equals("Idle", comparison)) { value = PlacementStates.Idle; return true; }
			if (s.Equals("Case", comparison)) { value = PlacementStates.Case; return true; }
			if (s.Equals("ClosedCase", comparison)) { value = PlacementStates.ClosedCase; return true; }
			if (s.Equals("Charging", comparison)) { value = PlacementStates.Charging; return true; }
			if (int.TryParse(name, out var i)) { value = (PlacementStates)i; return true; }
		}
        value = default;
        return false;
    }

    /// <summary>
    /// Fresh array each call in the same order as GetNames, so index i names the same member in
    /// both.
    /// </summary>
    public static PlacementStates[] GetValues()
    {
        return new PlacementStates[]
        {
            PlacementStates.Disconnected,
            PlacementStates.Wearing,
            PlacementStates.Idle,
            PlacementStates.Case,
            PlacementStates.ClosedCase,
            PlacementStates.Charging,
        };
    }

    public static string[] GetNames()
    {
        return new string[]
        {
            "Disconnected",
            "Wearing",
            "Idle",
            "Case",
            "ClosedCase",
            "Charging",
        };
    }
}
