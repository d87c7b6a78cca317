/*
 * Maps the three DynamicTrayIconModes members to their names, localization keys and localized text
 * through switch expressions instead of reflection. All methods hard-code the same three members,
 * so adding a mode means updating every switch, both arrays and Length in step. A member's key
 * appears three times and must match in each place. Unlisted values fall to each method's default
 * instead of throwing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants
{
    public static class DynamicTrayIconModesExtensions
    {
        /// <summary>
        /// Set by hand to match the three entries in GetValues and GetNames.
        /// </summary>
        public const int Length = 3;
        public static bool HasLocalizableDescription(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => true,
                DynamicTrayIconModes.BatteryMin => true,
                DynamicTrayIconModes.BatteryAvg => true,
                _ => false,
            };
        }

        /// <summary>
        /// Returns a new attribute wrapping the key on every call; unlisted values give null.
        /// </summary>
        public static LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => new LocalizableDescriptionAttribute("settings_dyn_tray_mode_off"),
                DynamicTrayIconModes.BatteryMin => new LocalizableDescriptionAttribute("settings_dyn_tray_mode_battery_min"),
                DynamicTrayIconModes.BatteryAvg => new LocalizableDescriptionAttribute("settings_dyn_tray_mode_battery_avg"),
                _ => null,
            };
        }

        /// <summary>
        /// Same key text as the attribute, typed as object; for example BatteryMin gives
        /// "settings_dyn_tray_mode_battery_min", and an unlisted value gives null.
        /// </summary>
        public static object? GetLocalizableDescription(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => "settings_dyn_tray_mode_off",
                DynamicTrayIconModes.BatteryMin => "settings_dyn_tray_mode_battery_min",
                DynamicTrayIconModes.BatteryAvg => "settings_dyn_tray_mode_battery_avg",
                _ => null,
            };
        }

        /// <summary>
        /// Resolves the key through Loc.Resolve on each call, so the text tracks the current
        /// language; unlisted values give "&lt;null&gt;".
        /// </summary>
        public static string GetLocalizedDescription(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => Loc.Resolve("settings_dyn_tray_mode_off"),
                DynamicTrayIconModes.BatteryMin => Loc.Resolve("settings_dyn_tray_mode_battery_min"),
                DynamicTrayIconModes.BatteryAvg => Loc.Resolve("settings_dyn_tray_mode_battery_avg"),
                _ => "<null>",
            };
        }

        /// <summary>
        /// Constant names for the three members; other values fall back to Enum.ToString.
        /// </summary>
        public static string ToStringFast(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => nameof(DynamicTrayIconModes.Disabled),
                DynamicTrayIconModes.BatteryMin => nameof(DynamicTrayIconModes.BatteryMin),
                DynamicTrayIconModes.BatteryAvg => nameof(DynamicTrayIconModes.BatteryAvg),
                _ => value.ToString(),
            };
        }

        public static bool IsDefined(this DynamicTrayIconModes value)
        {
            return value switch
            {
                DynamicTrayIconModes.Disabled => true,
                DynamicTrayIconModes.BatteryMin => true,
                DynamicTrayIconModes.BatteryAvg => true,
                _ => false,
            };
        }

        /// <summary>
        /// Case-sensitive exact match on the three names with no numeric form, so "0" gives false
        /// here even though TryParse accepts it.
        /// </summary>
        public static bool IsDefined(string name)
        {
            return name switch
            {
                nameof(DynamicTrayIconModes.Disabled) => true,
                nameof(DynamicTrayIconModes.BatteryMin) => true,
                nameof(DynamicTrayIconModes.BatteryAvg) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Compares the three names in order, ordinally and case-insensitively only when ignoreCase
        /// is true, then tries the text as an integer.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] string? name, out DynamicTrayIconModes value, bool ignoreCase = false)
        {
            StringComparison stringComparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            if (name is not null)
            {
                if (name.Equals(nameof(DynamicTrayIconModes.Disabled), stringComparison))
                {
                    value = DynamicTrayIconModes.Disabled;
                    return true;
                }
                if (name.Equals(nameof(DynamicTrayIconModes.BatteryMin), stringComparison))
                {
                    value = DynamicTrayIconModes.BatteryMin;
                    return true;
                }
                if (name.Equals(nameof(DynamicTrayIconModes.BatteryAvg), stringComparison))
                {
                    value = DynamicTrayIconModes.BatteryAvg;
                    return true;
                }
                // Any integer text is cast without a range check, so "7" returns true with a value
                // that IsDefined rejects.
                if (Int32.TryParse(name, out Int32 num))
                {
                    value = (DynamicTrayIconModes)num;
                    return true;
                }
            }
            // Null or unmatched text leaves value at the enum's zero value and returns false.
            value = default;
            return false;
        }

        /// <summary>
        /// New array per call, in the same order as GetNames.
        /// </summary>
        public static DynamicTrayIconModes[] GetValues()
        {
            return 
            [
                DynamicTrayIconModes.Disabled,
                DynamicTrayIconModes.BatteryMin,
                DynamicTrayIconModes.BatteryAvg,
            ];
        }

        public static String[] GetNames()
        {
            return 
            [
                nameof(DynamicTrayIconModes.Disabled),
                nameof(DynamicTrayIconModes.BatteryMin),
                nameof(DynamicTrayIconModes.BatteryAvg),
            ];
        }
    }
}
