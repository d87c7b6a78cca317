/*
 * Lists the time windows offered for the battery history, from the last hour to the last seven
 * days, each tagged with a LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum BatteryHistoryTimeSpans
{
    /// <summary>
    /// LastHour is value 0 and so the default; the values rise as the window grows.
    /// </summary>
    [LocalizableDescription("batt_hist_last_hour")]
    LastHour,
    [LocalizableDescription("batt_hist_last_6_hours")]
    Last6Hours,
    [LocalizableDescription("batt_hist_last_12_hours")]
    Last12Hours,
    [LocalizableDescription("batt_hist_last_24_hours")]
    Last24Hours,
    [LocalizableDescription("batt_hist_last_3_days")]
    Last3Days,
    [LocalizableDescription("batt_hist_last_7_days")]
    Last7Days,
}
