using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model;

public static class CustomActionsExtensions
{
    /// <summary>
    /// Matches the number of constants listed in GetValues and GetNames.
    /// </summary>
    public const int Length = 3;
    public static bool HasLocalizableDescription(this CustomActions value)
    {
        switch (value)
        {
            case CustomActions.Event:
            case CustomActions.TriggerHotkey:
            case CustomActions.RunExternalProgram:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns an instance of LocalizableDescriptionAttribute, if the value has a description, otherwise returns null
    /// </summary>
    public static GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this CustomActions value)
    {
        switch (value)
        {
            case CustomActions.Event:
                // Every call returns a new attribute instance.
                return new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("touchoption_custom_trigger_event");
            case CustomActions.TriggerHotkey:
                return new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("touchoption_custom_trigger_hotkey");
            case CustomActions.RunExternalProgram:
                return new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("touchoption_custom_external_app");
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the raw locale key for the given value's description, or null if the value has none
    /// </summary>
    public static object? GetLocalizableDescription(this CustomActions value)
    {
        // Returns the same keys that GetLocalizedDescription resolves.
        switch (value)
        {
            case CustomActions.Event:
                return "touchoption_custom_trigger_event";
            case CustomActions.TriggerHotkey:
                return "touchoption_custom_trigger_hotkey";
            case CustomActions.RunExternalProgram:
                return "touchoption_custom_external_app";
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the localized description for the given value, otherwise returns "&lt;null&gt;"
    /// </summary>
    public static string GetLocalizedDescription(this CustomActions value)
    {
        // Resolves through Loc on each call, so the text follows the current language. Any value
        // outside the three constants gives "<null>".
        switch (value)
        {
            case CustomActions.Event:
                return Loc.Resolve("touchoption_custom_trigger_event");
            case CustomActions.TriggerHotkey:
                return Loc.Resolve("touchoption_custom_trigger_hotkey");
            case CustomActions.RunExternalProgram:
                return Loc.Resolve("touchoption_custom_external_app");
            default:
                return "<null>";
        }
    }

    /// <summary>
    /// Returns the string representation of the supplied value
    /// </summary>
    public static string ToStringFast(this CustomActions value)
    {
        switch (value)
        {
            case CustomActions.Event:
                return "Event";
            case CustomActions.TriggerHotkey:
                return "TriggerHotkey";
            case CustomActions.RunExternalProgram:
                return "RunExternalProgram";
            default:
                // Falls back to Enum.ToString, which gives the number for a value that has no
                // constant.
                return value.ToString();
        }
    }

    /// <summary>
    /// Returns a value that indicates whether the value is a constant defined in the enumeration
    /// </summary>
    public static bool IsDefined(this CustomActions value)
    {
        switch (value)
        {
            case CustomActions.Event:
            case CustomActions.TriggerHotkey:
            case CustomActions.RunExternalProgram:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns a value that indicates whether a constant with a specified name exists in the enumeration. The method returns true if the name matches the name of a constant defined in the enumeration
    /// </summary>
    public static bool IsDefined(string name)
    {
        // Ordinal, case-sensitive match on names only. Unlike TryParse, numeric strings return
        // false.
        switch (name)
        {
            case nameof(CustomActions.Event):
            case nameof(CustomActions.TriggerHotkey):
            case nameof(CustomActions.RunExternalProgram):
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Converts the specified string representation or numeric value of one or more enumerated constants to an equivalent enumerated object. A parameter specifies whether the operation is case-insensitive
    /// </summary>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out CustomActions value, bool ignoreCase = default)
    {
        // ignoreCase defaults to false, so matching is case-sensitive unless asked otherwise.
        var comparison = ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal;
        switch (name)
        {
            // Names are tried before numbers, so a defined name never falls through to int
            // parsing.
            case not null when name.Equals(nameof(CustomActions.Event), comparison):
                value = CustomActions.Event;
                return true;
            case not null when name.Equals(nameof(CustomActions.TriggerHotkey), comparison):
                value = CustomActions.TriggerHotkey;
                return true;
            case not null when name.Equals(nameof(CustomActions.RunExternalProgram), comparison):
                value = CustomActions.RunExternalProgram;
                return true;
            // Any integer string succeeds, even one with no matching constant. Use IsDefined to
            // check the result.
            case not null when int.TryParse(name, out var numeric):
                value = (CustomActions)numeric;
                return true;
            default:
                // On failure value is still set to Event, so callers must check the return value
                // rather than value.
                value = CustomActions.Event;
                return false;
        }
    }

    /// <summary>
    /// Returns a new strongly typed array of the of the individual values in the enum
    /// </summary>
    public static CustomActions[] GetValues()
    {
        // A new array each call, so callers may modify it. Its order matches GetNames.
        return new CustomActions[] {
            CustomActions.Event,
            CustomActions.TriggerHotkey,
            CustomActions.RunExternalProgram,
        };
    }

    /// <summary>
    /// Returns a new strongly typed array of the of the names of the individual values in the enum
    /// </summary>
    public static string[] GetNames()
    {
        return new string[] {
            "Event",
            "TriggerHotkey",
            "RunExternalProgram",
        };
    }
}
