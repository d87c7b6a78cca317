/*
 * Lists the three battery history tools; BatteryHistoryToolsExtensions resolves the same keys
 * through Loc.Resolve and repeats these values in this order.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum BatteryHistoryTools
{
    [LocalizableDescription("batt_hist_tools_pan_and_zoom")]
    PanAndZoom,
    [LocalizableDescription("batt_hist_tools_measure_time")]
    MeasureTime,
    [LocalizableDescription("batt_hist_tools_measure_battery")]
    MeasureBattery
}
