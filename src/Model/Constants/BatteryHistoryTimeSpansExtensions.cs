/*
 * Maps each of the six BatteryHistoryTimeSpans members to its name, its localization key and its
 * localized text through switch expressions, with no reflection. Every method lists the same six
 * members, and the key for each member is written out three times (attribute, raw key, Loc.Resolve
 * call), so a change to one member or key has to be repeated in every switch, in both arrays and
 * in Length. Values outside the list never throw: the description methods return null or "<null>",
 * ToStringFast defers to Enum.ToString and the checks return false. TryParse is the one path that
 * can produce such an unlisted value from text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants
{
    public static class BatteryHistoryTimeSpansExtensions
    {
        /// <summary>
        /// Entry count of GetValues and GetNames, kept by hand; it is right only while both arrays
        /// hold six entries.
        /// </summary>
        public const int Length = 6;
        /// <summary>
        /// True for exactly the members that get a key below; it mirrors whether
        /// GetLocalizableDescription and GetLocalizableDescriptionAttribute return non-null, so all
        /// three switches must list the same members.
        /// </summary>
        public static bool HasLocalizableDescription(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => true,
                BatteryHistoryTimeSpans.Last6Hours => true,
                BatteryHistoryTimeSpans.Last12Hours => true,
                BatteryHistoryTimeSpans.Last24Hours => true,
                BatteryHistoryTimeSpans.Last3Days => true,
                BatteryHistoryTimeSpans.Last7Days => true,
                _ => false,
            };
        }

        /// <summary>
        /// Creates a fresh attribute around the key on every call, so results are never shared
        /// between calls; unlisted values give null.
        /// </summary>
        public static LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => new LocalizableDescriptionAttribute("batt_hist_last_hour"),
                BatteryHistoryTimeSpans.Last6Hours => new LocalizableDescriptionAttribute("batt_hist_last_6_hours"),
                BatteryHistoryTimeSpans.Last12Hours => new LocalizableDescriptionAttribute("batt_hist_last_12_hours"),
                BatteryHistoryTimeSpans.Last24Hours => new LocalizableDescriptionAttribute("batt_hist_last_24_hours"),
                BatteryHistoryTimeSpans.Last3Days => new LocalizableDescriptionAttribute("batt_hist_last_3_days"),
                BatteryHistoryTimeSpans.Last7Days => new LocalizableDescriptionAttribute("batt_hist_last_7_days"),
                _ => null,
            };
        }

        /// <summary>
        /// Gives the raw key as object, for code that wants to resolve it later; for example
        /// Last3Days gives "batt_hist_last_3_days" and a value cast from 99 gives null.
        /// </summary>
        public static object? GetLocalizableDescription(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => "batt_hist_last_hour",
                BatteryHistoryTimeSpans.Last6Hours => "batt_hist_last_6_hours",
                BatteryHistoryTimeSpans.Last12Hours => "batt_hist_last_12_hours",
                BatteryHistoryTimeSpans.Last24Hours => "batt_hist_last_24_hours",
                BatteryHistoryTimeSpans.Last3Days => "batt_hist_last_3_days",
                BatteryHistoryTimeSpans.Last7Days => "batt_hist_last_7_days",
                _ => null,
            };
        }

        /// <summary>
        /// Looks the key up through Loc.Resolve at call time, so the result changes when the active
        /// language does; unlisted values give the fixed text "&lt;null&gt;", never null.
        /// </summary>
        public static string GetLocalizedDescription(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => Loc.Resolve("batt_hist_last_hour"),
                BatteryHistoryTimeSpans.Last6Hours => Loc.Resolve("batt_hist_last_6_hours"),
                BatteryHistoryTimeSpans.Last12Hours => Loc.Resolve("batt_hist_last_12_hours"),
                BatteryHistoryTimeSpans.Last24Hours => Loc.Resolve("batt_hist_last_24_hours"),
                BatteryHistoryTimeSpans.Last3Days => Loc.Resolve("batt_hist_last_3_days"),
                BatteryHistoryTimeSpans.Last7Days => Loc.Resolve("batt_hist_last_7_days"),
                _ => "<null>",
            };
        }

        /// <summary>
        /// Listed members return their name without reflection; anything else goes to
        /// Enum.ToString, so its output for such values is whatever that method produces.
        /// </summary>
        public static string ToStringFast(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => nameof(BatteryHistoryTimeSpans.LastHour),
                BatteryHistoryTimeSpans.Last6Hours => nameof(BatteryHistoryTimeSpans.Last6Hours),
                BatteryHistoryTimeSpans.Last12Hours => nameof(BatteryHistoryTimeSpans.Last12Hours),
                BatteryHistoryTimeSpans.Last24Hours => nameof(BatteryHistoryTimeSpans.Last24Hours),
                BatteryHistoryTimeSpans.Last3Days => nameof(BatteryHistoryTimeSpans.Last3Days),
                BatteryHistoryTimeSpans.Last7Days => nameof(BatteryHistoryTimeSpans.Last7Days),
                _ => value.ToString(),
            };
        }

        /// <summary>
        /// Matches by value against the six members; a value made by casting, for instance the 99
        /// that TryParse("99") returns, gives false.
        /// </summary>
        public static bool IsDefined(this BatteryHistoryTimeSpans value)
        {
            return value switch
            {
                BatteryHistoryTimeSpans.LastHour => true,
                BatteryHistoryTimeSpans.Last6Hours => true,
                BatteryHistoryTimeSpans.Last12Hours => true,
                BatteryHistoryTimeSpans.Last24Hours => true,
                BatteryHistoryTimeSpans.Last3Days => true,
                BatteryHistoryTimeSpans.Last7Days => true,
                _ => false,
            };
        }

        /// <summary>
        /// Exact, case-sensitive name match only: "last7days" and "5" both give false here,
        /// although TryParse accepts the first with ignoreCase set and the second as a number. A
        /// null name also gives false.
        /// </summary>
        public static bool IsDefined(string name)
        {
            return name switch
            {
                nameof(BatteryHistoryTimeSpans.LastHour) => true,
                nameof(BatteryHistoryTimeSpans.Last6Hours) => true,
                nameof(BatteryHistoryTimeSpans.Last12Hours) => true,
                nameof(BatteryHistoryTimeSpans.Last24Hours) => true,
                nameof(BatteryHistoryTimeSpans.Last3Days) => true,
                nameof(BatteryHistoryTimeSpans.Last7Days) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Tries the six names in order, then falls back to reading the text as an integer; the
        /// first match wins and nothing after it is checked.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] string? name, out BatteryHistoryTimeSpans value, bool ignoreCase = false)
        {
            // Ordinal comparison avoids culture rules; with ignoreCase true, "LAST24HOURS" matches
            // Last24Hours.
            StringComparison stringComparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            if (name is not null)
            {
                if (name.Equals(nameof(BatteryHistoryTimeSpans.LastHour), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.LastHour;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryTimeSpans.Last6Hours), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.Last6Hours;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryTimeSpans.Last12Hours), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.Last12Hours;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryTimeSpans.Last24Hours), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.Last24Hours;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryTimeSpans.Last3Days), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.Last3Days;
                    return true;
                }
                if (name.Equals(nameof(BatteryHistoryTimeSpans.Last7Days), stringComparison))
                {
                    value = BatteryHistoryTimeSpans.Last7Days;
                    return true;
                }
                // Int32.TryParse uses the current culture and allows surrounding whitespace and a
                // leading sign, so " -3 " succeeds with value -3; the cast has no range check, so
                // confirm with IsDefined when only named members are acceptable.
                if (Int32.TryParse(name, out Int32 num))
                {
                    value = (BatteryHistoryTimeSpans)num;
                    return true;
                }
            }
            // Null input and text matching nothing both end here, setting value to the enum's zero
            // value and returning false.
            value = default;
            return false;
        }

        /// <summary>
        /// Returns a newly allocated array each time, so callers may sort or modify it without
        /// affecting anyone else; order is declaration order and lines up with GetNames.
        /// </summary>
        public static BatteryHistoryTimeSpans[] GetValues()
        {
            return 
            [
                BatteryHistoryTimeSpans.LastHour,
                BatteryHistoryTimeSpans.Last6Hours,
                BatteryHistoryTimeSpans.Last12Hours,
                BatteryHistoryTimeSpans.Last24Hours,
                BatteryHistoryTimeSpans.Last3Days,
                BatteryHistoryTimeSpans.Last7Days,
            ];
        }

        /// <summary>
        /// Index i here is the name of element i of GetValues, which lets a caller zip the two
        /// arrays.
        /// </summary>
        public static String[] GetNames()
        {
            return 
            [
                nameof(BatteryHistoryTimeSpans.LastHour),
                nameof(BatteryHistoryTimeSpans.Last6Hours),
                nameof(BatteryHistoryTimeSpans.Last12Hours),
                nameof(BatteryHistoryTimeSpans.Last24Hours),
                nameof(BatteryHistoryTimeSpans.Last3Days),
                nameof(BatteryHistoryTimeSpans.Last7Days),
            ];
        }
    }
}
