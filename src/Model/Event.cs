/*
 * Event lists the actions the app can trigger, and EventExtensions answers questions about those
 * members through hard-coded switches instead of reflection. It can give a member's localization
 * key, as an attribute, as a raw key or as resolved text, along with its name, whether it is
 * defined, a parse from text, and arrays of every value and name. Every method repeats the same
 * member list, so a new enum member has to be added to each switch, to both arrays and to Length,
 * or it falls through to the default arm. The class holds no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model;

/// <summary>
/// Members take implicit values in declaration order, from None = 0 up to SetNoiseControlState =
/// 23. Moving or inserting a member shifts the number of every member after it, which changes what
/// numeric strings parse to in TryParse.
/// </summary>
public enum Event {
    None,
    AmbientToggle,
    AmbientVolumeUp,
    AmbientVolumeDown,
    AncToggle,
    SwitchAncSensitivity,
    SwitchAncOne,
    EqualizerToggle,
    EqualizerNextPreset,
    LockTouchpadToggle,
    StartStopFind,
    StartFind,
    StopFind,
    ToggleDoubleEdgeTouch,
    ToggleConversationDetect,
    PairingMode,
    ToggleManagerVisibility,
    ShowBatteryPopup,
    TogglePlayPause,
    Play,
    Pause,
    Connect,

    /// <summary>
    /// The two members marked with IgnoreDataMember have no localization key. The description
    /// methods give false, null or "&lt;null&gt;" for them, and HasIgnoreDataMember reports true
    /// only for these two.
    /// </summary>
    [IgnoreDataMember]
    UpdateTrayIcon,

    [IgnoreDataMember]
    SetNoiseControlState
}

public static class EventExtensions {
    /// <summary>
    /// Returns true for the 22 members that have a key, from None through Connect. It returns false
    /// for UpdateTrayIcon, SetNoiseControlState and any undeclared value cast to Event, such as
    /// (Event)99. Use it as a guard before the attribute and key lookups below, which return null
    /// in those cases.
    /// </summary>
    public static bool HasLocalizableDescription(this Event value) {
        return value switch {
            Event.None => true,
            Event.AmbientToggle => true,
            Event.AmbientVolumeUp => true,
            Event.AmbientVolumeDown => true,
            Event.AncToggle => true,
            Event.SwitchAncSensitivity => true,
            Event.SwitchAncOne => true,
            Event.EqualizerToggle => true,
            Event.EqualizerNextPreset => true,
            Event.LockTouchpadToggle => true,
            Event.StartStopFind => true,
            Event.StartFind => true,
            Event.StopFind => true,
            Event.ToggleDoubleEdgeTouch => true,
            Event.ToggleConversationDetect => true,
            Event.PairingMode => true,
            Event.ToggleManagerVisibility => true,
            Event.ShowBatteryPopup => true,
            Event.TogglePlayPause => true,
            Event.Play => true,
            Event.Pause => true,
            Event.Connect => true,
            _ => false
        };
    }

    /// <summary>
    /// Builds a new attribute instance on every call, carrying the same key string that
    /// GetLocalizableDescription returns for the member. For the two ignored members and for
    /// undeclared values it returns null rather than throwing.
    /// </summary>
    public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this Event value) {
        return value switch {
            Event.None => new LocalizableDescriptionAttribute("event_none"),
            Event.AmbientToggle => new LocalizableDescriptionAttribute("event_ambient_toggle"),
            Event.AmbientVolumeUp => new LocalizableDescriptionAttribute("event_ambient_volume_up"),
            Event.AmbientVolumeDown => new LocalizableDescriptionAttribute("event_ambient_volume_down"),
            Event.AncToggle => new LocalizableDescriptionAttribute("event_anc_toggle"),
            Event.SwitchAncSensitivity => new LocalizableDescriptionAttribute("event_anc_switch_sensitivity"),
            Event.SwitchAncOne => new LocalizableDescriptionAttribute("event_nc_switch_one"),
            Event.EqualizerToggle => new LocalizableDescriptionAttribute("event_eq_toggle"),
            Event.EqualizerNextPreset => new LocalizableDescriptionAttribute("event_eq_switch"),
            Event.LockTouchpadToggle => new LocalizableDescriptionAttribute("event_touch_lock_toggle"),
            Event.StartStopFind => new LocalizableDescriptionAttribute("event_start_stop_find"),
            Event.StartFind => new LocalizableDescriptionAttribute("event_start_find"),
            Event.StopFind => new LocalizableDescriptionAttribute("event_stop_find"),
            Event.ToggleDoubleEdgeTouch => new LocalizableDescriptionAttribute("event_double_edge_touch_toggle"),
            Event.ToggleConversationDetect => new LocalizableDescriptionAttribute("event_conversation_toggle"),
            Event.PairingMode => new LocalizableDescriptionAttribute("event_paring_mode"),
            Event.ToggleManagerVisibility => new LocalizableDescriptionAttribute("event_manager_visible"),
            Event.ShowBatteryPopup => new LocalizableDescriptionAttribute("event_display_battery_popup"),
            Event.TogglePlayPause => new LocalizableDescriptionAttribute("event_media_play_pause"),
            Event.Play => new LocalizableDescriptionAttribute("event_media_play"),
            Event.Pause => new LocalizableDescriptionAttribute("event_media_pause"),
            Event.Connect => new LocalizableDescriptionAttribute("event_connect"),
            _ => null
        };
    }

    /// <summary>
    /// Returns the bare localization key typed as object, or null when the member has no key. The
    /// key table must stay identical to the ones in the two neighbouring methods, because all three
    /// are written out separately.
    /// </summary>
    public static object GetLocalizableDescription(this Event value) {
        return value switch {
            Event.None => "event_none",
            Event.AmbientToggle => "event_ambient_toggle",
            Event.AmbientVolumeUp => "event_ambient_volume_up",
            Event.AmbientVolumeDown => "event_ambient_volume_down",
            Event.AncToggle => "event_anc_toggle",
            Event.SwitchAncSensitivity => "event_anc_switch_sensitivity",
            Event.SwitchAncOne => "event_nc_switch_one",
            Event.EqualizerToggle => "event_eq_toggle",
            Event.EqualizerNextPreset => "event_eq_switch",
            Event.LockTouchpadToggle => "event_touch_lock_toggle",
            Event.StartStopFind => "event_start_stop_find",
            Event.StartFind => "event_start_find",
            Event.StopFind => "event_stop_find",
            Event.ToggleDoubleEdgeTouch => "event_double_edge_touch_toggle",
            Event.ToggleConversationDetect => "event_conversation_toggle",
            Event.PairingMode => "event_paring_mode",
            Event.ToggleManagerVisibility => "event_manager_visible",
            Event.ShowBatteryPopup => "event_display_battery_popup",
            Event.TogglePlayPause => "event_media_play_pause",
            Event.Play => "event_media_play",
            Event.Pause => "event_media_pause",
            Event.Connect => "event_connect",
            _ => null
        };
    }

    /// <summary>
    /// Passes each member's key to Loc.Resolve, so the text follows whatever language Loc has
    /// loaded when the call is made. Members without a key get the literal "&lt;null&gt;" instead
    /// of null, so the fallback arm can be shown in UI text without a null check.
    /// </summary>
    public static string GetLocalizedDescription(this Event value) {
        return value switch {
            Event.None => Loc.Resolve("event_none"),
            Event.AmbientToggle => Loc.Resolve("event_ambient_toggle"),
            Event.AmbientVolumeUp => Loc.Resolve("event_ambient_volume_up"),
            Event.AmbientVolumeDown => Loc.Resolve("event_ambient_volume_down"),
            Event.AncToggle => Loc.Resolve("event_anc_toggle"),
            Event.SwitchAncSensitivity => Loc.Resolve("event_anc_switch_sensitivity"),
            Event.SwitchAncOne => Loc.Resolve("event_nc_switch_one"),
            Event.EqualizerToggle => Loc.Resolve("event_eq_toggle"),
            Event.EqualizerNextPreset => Loc.Resolve("event_eq_switch"),
            Event.LockTouchpadToggle => Loc.Resolve("event_touch_lock_toggle"),
            Event.StartStopFind => Loc.Resolve("event_start_stop_find"),
            Event.StartFind => Loc.Resolve("event_start_find"),
            Event.StopFind => Loc.Resolve("event_stop_find"),
            Event.ToggleDoubleEdgeTouch => Loc.Resolve("event_double_edge_touch_toggle"),
            Event.ToggleConversationDetect => Loc.Resolve("event_conversation_toggle"),
            Event.PairingMode => Loc.Resolve("event_paring_mode"),
            Event.ToggleManagerVisibility => Loc.Resolve("event_manager_visible"),
            Event.ShowBatteryPopup => Loc.Resolve("event_display_battery_popup"),
            Event.TogglePlayPause => Loc.Resolve("event_media_play_pause"),
            Event.Play => Loc.Resolve("event_media_play"),
            Event.Pause => Loc.Resolve("event_media_pause"),
            Event.Connect => Loc.Resolve("event_connect"),
            _ => "<null>"
        };
    }

    /// <summary>
    /// A switch that mirrors the IgnoreDataMember marks on the enum. Only UpdateTrayIcon and
    /// SetNoiseControlState give true, and if the attribute is added to or removed from a member,
    /// this list must be edited to match.
    /// </summary>
    public static bool HasIgnoreDataMember(this Event value) {
        return value switch {
            Event.UpdateTrayIcon => true,
            Event.SetNoiseControlState => true,
            _ => false
        };
    }

    /// <summary>
    /// Returns the declared name for all 24 members from a constant table, so no reflection is
    /// needed. Undeclared values fall back to Enum.ToString, which gives the number as digits, so
    /// (Event)99 gives "99".
    /// </summary>
    public static string ToStringFast(this Event value) {
        return value switch {
            Event.None => "None",
            Event.AmbientToggle => "AmbientToggle",
            Event.AmbientVolumeUp => "AmbientVolumeUp",
            Event.AmbientVolumeDown => "AmbientVolumeDown",
            Event.AncToggle => "AncToggle",
            Event.SwitchAncSensitivity => "SwitchAncSensitivity",
            Event.SwitchAncOne => "SwitchAncOne",
            Event.EqualizerToggle => "EqualizerToggle",
            Event.EqualizerNextPreset => "EqualizerNextPreset",
            Event.LockTouchpadToggle => "LockTouchpadToggle",
            Event.StartStopFind => "StartStopFind",
            Event.StartFind => "StartFind",
            Event.StopFind => "StopFind",
            Event.ToggleDoubleEdgeTouch => "ToggleDoubleEdgeTouch",
            Event.ToggleConversationDetect => "ToggleConversationDetect",
            Event.PairingMode => "PairingMode",
            Event.ToggleManagerVisibility => "ToggleManagerVisibility",
            Event.ShowBatteryPopup => "ShowBatteryPopup",
            Event.TogglePlayPause => "TogglePlayPause",
            Event.Play => "Play",
            Event.Pause => "Pause",
            Event.Connect => "Connect",
            Event.UpdateTrayIcon => "UpdateTrayIcon",
            Event.SetNoiseControlState => "SetNoiseControlState",
            _ => value.ToString()
        };
    }

    /// <summary>
    /// True only for the 24 declared values, which are 0 through 23. A value cast from an int
    /// outside that range, such as (Event)24 or (Event)-1, gives false. TryParse can produce such
    /// values.
    /// </summary>
    public static bool IsDefined(this Event value) {
        return value switch {
            Event.None => true,
            Event.AmbientToggle => true,
            Event.AmbientVolumeUp => true,
            Event.AmbientVolumeDown => true,
            Event.AncToggle => true,
            Event.SwitchAncSensitivity => true,
            Event.SwitchAncOne => true,
            Event.EqualizerToggle => true,
            Event.EqualizerNextPreset => true,
            Event.LockTouchpadToggle => true,
            Event.StartStopFind => true,
            Event.StartFind => true,
            Event.StopFind => true,
            Event.ToggleDoubleEdgeTouch => true,
            Event.ToggleConversationDetect => true,
            Event.PairingMode => true,
            Event.ToggleManagerVisibility => true,
            Event.ShowBatteryPopup => true,
            Event.TogglePlayPause => true,
            Event.Play => true,
            Event.Pause => true,
            Event.Connect => true,
            Event.UpdateTrayIcon => true,
            Event.SetNoiseControlState => true,
            _ => false
        };
    }

    /// <summary>
    /// A plain static method rather than an extension. It needs an exact, case-sensitive name:
    /// "play" and numeric strings like "4" give false. A null name matches none of the constant
    /// patterns and also gives false.
    /// </summary>
    public static bool IsDefined(string name) {
        return name switch {
            "None" => true,
            "AmbientToggle" => true,
            "AmbientVolumeUp" => true,
            "AmbientVolumeDown" => true,
            "AncToggle" => true,
            "SwitchAncSensitivity" => true,
            "SwitchAncOne" => true,
            "EqualizerToggle" => true,
            "EqualizerNextPreset" => true,
            "LockTouchpadToggle" => true,
            "StartStopFind" => true,
            "StartFind" => true,
            "StopFind" => true,
            "ToggleDoubleEdgeTouch" => true,
            "ToggleConversationDetect" => true,
            "PairingMode" => true,
            "ToggleManagerVisibility" => true,
            "ShowBatteryPopup" => true,
            "TogglePlayPause" => true,
            "Play" => true,
            "Pause" => true,
            "Connect" => true,
            "UpdateTrayIcon" => true,
            "SetNoiseControlState" => true,
            _ => false
        };
    }

    /// <summary>
    /// NotNullWhen(true) tells nullable analysis that name is non-null after a true result. The
    /// comparison mode is chosen once here and used by every name case below.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)]string name, out Event value, bool ignoreCase = false) {
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

        switch (name) {
            // Null is handled first because the guarded cases below call name.Equals, which would
            // throw a NullReferenceException on a null name.
            case null:
                value = Event.None;
                return false;
            // Cases are tried from top to bottom with the chosen comparison. With ignoreCase true,
            // "PLAY" matches Play. With ignoreCase false, only the exact spelling "Play" matches.
            case var _ when name.Equals("None", comparison):
                value = Event.None;
                return true;
            case var _ when name.Equals("AmbientToggle", comparison):
                value = Event.AmbientToggle;
                return true;
            case var _ when name.Equals("AmbientVolumeUp", comparison):
                value = Event.AmbientVolumeUp;
                return true;
            case var _ when name.Equals("AmbientVolumeDown", comparison):
                value = Event.AmbientVolumeDown;
                return true;
            case var _ when name.Equals("AncToggle", comparison):
                value = Event.AncToggle;
                return true;
            case var _ when name.Equals("SwitchAncSensitivity", comparison):
                value = Event.SwitchAncSensitivity;
                return true;
            case var _ when name.Equals("SwitchAncOne", comparison):
                value = Event.SwitchAncOne;
                return true;
            case var _ when name.Equals("EqualizerToggle", comparison):
                value = Event.EqualizerToggle;
                return true;
            case var _ when name.Equals("EqualizerNextPreset", comparison):
                value = Event.EqualizerNextPreset;
                return true;
            case var _ when name.Equals("LockTouchpadToggle", comparison):
                value = Event.LockTouchpadToggle;
                return true;
            case var _ when name.Equals("StartStopFind", comparison):
                value = Event.StartStopFind;
                return true;
            case var _ when name.Equals("StartFind", comparison):
                value = Event.StartFind;
                return true;
            case var _ when name.Equals("StopFind", comparison):
                value = Event.StopFind;
                return true;
            case var _ when name.Equals("ToggleDoubleEdgeTouch", comparison):
                value = Event.ToggleDoubleEdgeTouch;
                return true;
            case var _ when name.Equals("ToggleConversationDetect", comparison):
                value = Event.ToggleConversationDetect;
                return true;
            case var _ when name.Equals("PairingMode", comparison):
                value = Event.PairingMode;
                return true;
            case var _ when name.Equals("ToggleManagerVisibility", comparison):
                value = Event.ToggleManagerVisibility;
                return true;
            case var _ when name.Equals("ShowBatteryPopup", comparison):
                value = Event.ShowBatteryPopup;
                return true;
            case var _ when name.Equals("TogglePlayPause", comparison):
                value = Event.TogglePlayPause;
                return true;
            case var _ when name.Equals("Play", comparison):
                value = Event.Play;
                return true;
            case var _ when name.Equals("Pause", comparison):
                value = Event.Pause;
                return true;
            case var _ when name.Equals("Connect", comparison):
                value = Event.Connect;
                return true;
            case var _ when name.Equals("UpdateTrayIcon", comparison):
                value = Event.UpdateTrayIcon;
                return true;
            case var _ when name.Equals("SetNoiseControlState", comparison):
                value = Event.SetNoiseControlState;
                return true;
            // The numeric fallback runs only after every name has failed to match. int.TryParse
            // follows its usual rules, so a leading sign is accepted, and the cast has no range
            // check. "4" gives AncToggle, since it is the fifth member and counting starts at None
            // = 0. "99" returns true with (Event)99, which IsDefined(Event) reports as false.
            case var _ when int.TryParse(name, out int number):
                value = (Event)number;
                return true;
            // On failure, value is set to None, the same as for a null name, so a caller that
            // ignores the return value gets None rather than an undefined value.
            default:
                value = Event.None;
                return false;
        }
    }

    /// <summary>
    /// Lists every member in declaration order, including the two ignored members. A collection
    /// expression that targets an array builds a new array on each call, so a caller can change the
    /// result without affecting later calls.
    /// </summary>
    public static Event[] GetValues() {
        return [Event.None, Event.AmbientToggle, Event.AmbientVolumeUp, Event.AmbientVolumeDown, Event.AncToggle, Event.SwitchAncSensitivity, Event.SwitchAncOne, Event.EqualizerToggle, Event.EqualizerNextPreset, Event.LockTouchpadToggle, Event.StartStopFind, Event.StartFind, Event.StopFind, Event.ToggleDoubleEdgeTouch, Event.ToggleConversationDetect, Event.PairingMode, Event.ToggleManagerVisibility, Event.ShowBatteryPopup, Event.TogglePlayPause, Event.Play, Event.Pause, Event.Connect, Event.UpdateTrayIcon, Event.SetNoiseControlState];
    }

    /// <summary>
    /// The names are in the same order as GetValues, so index i of one array matches index i of the
    /// other. For example, index 21 holds Connect in both. Each name matches what ToStringFast
    /// returns for that member.
    /// </summary>
    public static string[] GetNames() {
        return ["None", "AmbientToggle", "AmbientVolumeUp", "AmbientVolumeDown", "AncToggle", "SwitchAncSensitivity", "SwitchAncOne", "EqualizerToggle", "EqualizerNextPreset", "LockTouchpadToggle", "StartStopFind", "StartFind", "StopFind", "ToggleDoubleEdgeTouch", "ToggleConversationDetect", "PairingMode", "ToggleManagerVisibility", "ShowBatteryPopup", "TogglePlayPause", "Play", "Pause", "Connect", "UpdateTrayIcon", "SetNoiseControlState"];
    }

    /// <summary>
    /// Equal to the number of entries in GetValues and GetNames (24). It is a constant written by
    /// hand, so it must be updated along with the enum.
    /// </summary>
    public const int Length = 24;
}
