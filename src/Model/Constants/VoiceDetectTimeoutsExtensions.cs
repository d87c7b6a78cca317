/*
 * Gives each of the three VoiceDetectTimeouts members a localization key, a resolved display
 * string and its member name, and parses text back into a member, all through fixed switch tables.
 * GetLocalizableDescription supplies the raw key, and GetLocalizedDescription passes that same key
 * to Loc.Resolve. Each switch and both arrays need a new arm when the enum gains a member.
 */
namespace GalaxyBudsClient.Model.Constants;

public static class VoiceDetectTimeoutsExtensions {
    public const int Length = 3;

    public static bool HasLocalizableDescription(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => true,
        VoiceDetectTimeouts.Sec10 => true,
        VoiceDetectTimeouts.Sec15 => true,
        _ => false,
    };

    /// <summary>
    /// All three members use the same key, so the attribute, the key and the resolved text are
    /// identical for Sec5, Sec10 and Sec15. None of them tells the values apart.
    /// </summary>
    public static GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("nc_voicedetect_timeout_item"),
        VoiceDetectTimeouts.Sec10 => new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("nc_voicedetect_timeout_item"),
        VoiceDetectTimeouts.Sec15 => new GalaxyBudsClient.Model.Attributes.LocalizableDescriptionAttribute("nc_voicedetect_timeout_item"),
        _ => null,
    };

    /// <summary>
    /// Returns the key typed as object, or null for any value outside the three members.
    /// </summary>
    public static object? GetLocalizableDescription(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => "nc_voicedetect_timeout_item",
        VoiceDetectTimeouts.Sec10 => "nc_voicedetect_timeout_item",
        VoiceDetectTimeouts.Sec15 => "nc_voicedetect_timeout_item",
        _ => null,
    };

    /// <summary>
    /// Resolves the key on every call. For an unlisted value such as (VoiceDetectTimeouts)7 it
    /// returns the literal text &lt;null&gt;, not a null reference.
    /// </summary>
    public static string GetLocalizedDescription(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => Utils.Interface.Loc.Resolve("nc_voicedetect_timeout_item"),
        VoiceDetectTimeouts.Sec10 => Utils.Interface.Loc.Resolve("nc_voicedetect_timeout_item"),
        VoiceDetectTimeouts.Sec15 => Utils.Interface.Loc.Resolve("nc_voicedetect_timeout_item"),
        _ => "<null>",
    };

    /// <summary>
    /// Unlisted values take the default arm, where Enum.ToString formats them as their number.
    /// </summary>
    public static string ToStringFast(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => nameof(VoiceDetectTimeouts.Sec5),
        VoiceDetectTimeouts.Sec10 => nameof(VoiceDetectTimeouts.Sec10),
        VoiceDetectTimeouts.Sec15 => nameof(VoiceDetectTimeouts.Sec15),
        _ => value.ToString(),
    };

    public static bool IsDefined(this VoiceDetectTimeouts value) => value switch {
        VoiceDetectTimeouts.Sec5 => true,
        VoiceDetectTimeouts.Sec10 => true,
        VoiceDetectTimeouts.Sec15 => true,
        _ => false,
    };

    public static bool IsDefined(string name) => name switch {
        nameof(VoiceDetectTimeouts.Sec5) => true,
        nameof(VoiceDetectTimeouts.Sec10) => true,
        nameof(VoiceDetectTimeouts.Sec15) => true,
        _ => false,
    };

    /// <summary>
    /// Tries an ordinal name match first, case-insensitive when ignoreCase is set. It then accepts
    /// any integer, cast without a range check, so "42" succeeds with a value for which IsDefined
    /// is false.
    /// </summary>
    public static bool TryParse(
        [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
        string? name,
        out VoiceDetectTimeouts value,
        bool ignoreCase = false) {
        var comparer = ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal;

        if (name is { } val) {
            if (val.Equals(nameof(VoiceDetectTimeouts.Sec5), comparer)) {
                value = VoiceDetectTimeouts.Sec5;
                return true;
            }
            if (val.Equals(nameof(VoiceDetectTimeouts.Sec10), comparer)) {
                value = VoiceDetectTimeouts.Sec10;
                return true;
            }
            if (val.Equals(nameof(VoiceDetectTimeouts.Sec15), comparer)) {
                value = VoiceDetectTimeouts.Sec15;
                return true;
            }
            if (int.TryParse(name, out var _val)) {
                value = (VoiceDetectTimeouts) _val;
                return true;
            }
        }

        // default is the enum's zero value, whether or not one of the three members has that
        // value, so only the return flag signals failure.
        value = default;
        return false;
    }

    /// <summary>
    /// Allocates a new array per call, aligned index by index with GetNames.
    /// </summary>
    public static VoiceDetectTimeouts[] GetValues() => [
        VoiceDetectTimeouts.Sec5,
        VoiceDetectTimeouts.Sec10,
        VoiceDetectTimeouts.Sec15,
    ];

    public static string[] GetNames() => [
        nameof(VoiceDetectTimeouts.Sec5),
        nameof(VoiceDetectTimeouts.Sec10),
        nameof(VoiceDetectTimeouts.Sec15),
    ];
}
