/*
 * Maps each of the four named BatteryHistoryOverlays members to its name, its localization key and
 * its localized text using plain switch expressions rather than reflection. Every method repeats
 * the same member list, so adding a member means editing every switch, both arrays and Length
 * together, or the methods will start to disagree. Each member's key appears in three places
 * (attribute, raw key, Loc.Resolve call) and must be spelled the same in all of them. Values
 * outside the list fall to a per-method default instead of throwing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants
{
    public static class BatteryHistoryOverlaysExtensions
    {
        /// <summary>
        /// Count of entries in GetValues and GetNames; it is set by hand, so it stays correct only
        /// while both arrays hold exactly four entries.
        /// </summary>
        public const int Length = 4;
        public static bool HasLocalizableDescription(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => true,
                BatteryHistoryOverlays.NoiseControls => true,
                BatteryHistoryOverlays.Wearing => true,
                BatteryHistoryOverlays.HostDevice => true,
                _ => false,
            };
        }

        /// <summary>
        /// Builds a new attribute object on every call instead of reading one off the enum field,
        /// so two calls never return the same instance; an unlisted value gives null.
        /// </summary>
        public static LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => new LocalizableDescriptionAttribute("batt_hist_overlay_none"),
                BatteryHistoryOverlays.NoiseControls => new LocalizableDescriptionAttribute("batt_hist_overlay_noise_controls"),
                BatteryHistoryOverlays.Wearing => new LocalizableDescriptionAttribute("batt_hist_overlay_wearing"),
                BatteryHistoryOverlays.HostDevice => new LocalizableDescriptionAttribute("batt_hist_overlay_host_device"),
                _ => null,
            };
        }

        /// <summary>
        /// Returns the same key string the attribute wraps, typed as object; an unlisted value,
        /// such as one cast from an integer, gives null, which matches HasLocalizableDescription
        /// returning false for it.
        /// </summary>
        public static object? GetLocalizableDescription(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => "batt_hist_overlay_none",
                BatteryHistoryOverlays.NoiseControls => "batt_hist_overlay_noise_controls",
                BatteryHistoryOverlays.Wearing => "batt_hist_overlay_wearing",
                BatteryHistoryOverlays.HostDevice => "batt_hist_overlay_host_device",
                _ => null,
            };
        }

        /// <summary>
        /// Resolves the key through Loc.Resolve on each call, so the text follows whatever language
        /// Loc holds at that moment; an unlisted value yields the literal text "&lt;null&gt;"
        /// rather than a null reference.
        /// </summary>
        public static string GetLocalizedDescription(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => Loc.Resolve("batt_hist_overlay_none"),
                BatteryHistoryOverlays.NoiseControls => Loc.Resolve("batt_hist_overlay_noise_controls"),
                BatteryHistoryOverlays.Wearing => Loc.Resolve("batt_hist_overlay_wearing"),
                BatteryHistoryOverlays.HostDevice => Loc.Resolve("batt_hist_overlay_host_device"),
                _ => "<null>",
            };
        }

        /// <summary>
        /// Returns the member name as a compile-time constant; only an unlisted value falls back to
        /// Enum.ToString.
        /// </summary>
        public static string ToStringFast(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => nameof(BatteryHistoryOverlays.None),
                BatteryHistoryOverlays.NoiseControls => nameof(BatteryHistoryOverlays.NoiseControls),
                BatteryHistoryOverlays.Wearing => nameof(BatteryHistoryOverlays.Wearing),
                BatteryHistoryOverlays.HostDevice => nameof(BatteryHistoryOverlays.HostDevice),
                _ => value.ToString(),
            };
        }

        public static bool IsDefined(this BatteryHistoryOverlays value)
        {
            return value switch
            {
                BatteryHistoryOverlays.None => true,
                BatteryHistoryOverlays.NoiseControls => true,
                BatteryHistoryOverlays.Wearing => true,
                BatteryHistoryOverlays.HostDevice => true,
                _ => false,
            };
        }

        /// <summary>
        /// Compares names exactly and case-sensitively and has no numeric form, so "wearing" and
        /// "1" both give false here even though TryParse can accept each of them.
        /// </summary>
        public static bool IsDefined(string name)
        {
            return name switch
            {
                nameof(BatteryHistoryOverlays.None) => true,
                nameof(BatteryHistoryOverlays.NoiseControls) => true,
                nameof(BatteryHistoryOverlays.Wearing) => true,
                nameof(BatteryHistoryOverlays.HostDevice) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Checks the four names in declaration order, comparing ordinally and ignoring case only
        /// when ignoreCase is true, and only if no name matches does it try the text as an integer.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] string? name, out BatteryHistoryOverlays value, bool ignoreCase = false)
        {
            StringComparison stringComparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            if (name is not null)
            {
                if (name.Equals(nameof(BatteryHistoryOverlays.None), stringComparison))
                {
                    value = BatteryHistoryOverlays.None;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryOverlays.NoiseControls), stringComparison))
                {
                    value = BatteryHistoryOverlays.NoiseControls;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryOverlays.Wearing), stringComparison))
                {
                    value = BatteryHistoryOverlays.Wearing;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryOverlays.HostDevice), stringComparison))
                {
                    value = BatteryHistoryOverlays.HostDevice;
                    return true;
                }
                // Any text Int32.TryParse accepts succeeds and is cast with no range check, so
                // "42" returns true with value 42 while IsDefined on that value is false; check
                // IsDefined afterwards when only named members are wanted.
                if (Int32.TryParse(name, out Int32 num))
                {
                    value = (BatteryHistoryOverlays)num;
                    return true;
                }
            }
            // Reached for null or unmatched text; value is set to the enum's zero value so the out
            // parameter is always assigned.
            value = default;
            return false;
        }

        /// <summary>
        /// Allocates a new array on each call, so callers may change it freely; its order matches
        /// GetNames entry for entry.
        /// </summary>
        public static BatteryHistoryOverlays[] GetValues()
        {
            return 
            [
                BatteryHistoryOverlays.None,
                BatteryHistoryOverlays.NoiseControls,
                BatteryHistoryOverlays.Wearing,
                BatteryHistoryOverlays.HostDevice,
            ];
        }

        /// <summary>
        /// Same order as GetValues, so index i of this array names element i of that one.
        /// </summary>
        public static String[] GetNames()
        {
            return 
            [
                nameof(BatteryHistoryOverlays.None),
                nameof(BatteryHistoryOverlays.NoiseControls),
                nameof(BatteryHistoryOverlays.Wearing),
                nameof(BatteryHistoryOverlays.HostDevice),
            ];
        }
    }
}
