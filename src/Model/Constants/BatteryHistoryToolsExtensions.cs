/*
 * Gives BatteryHistoryTools a localized label and fixed lists of its values and names, spelled out
 * by hand, so they must change whenever the enum does.
 */
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class BatteryHistoryToolsExtensions
{
    /// <summary>
    /// Uses the same keys as the enum's attributes; a value outside the three members, such as a
    /// cast integer, yields the literal text "&lt;null&gt;".
    /// </summary>
    public static string GetLocalizedDescription(this BatteryHistoryTools value) => value switch
    {
        BatteryHistoryTools.PanAndZoom => Loc.Resolve("batt_hist_tools_pan_and_zoom"),
        BatteryHistoryTools.MeasureTime => Loc.Resolve("batt_hist_tools_measure_time"),
        BatteryHistoryTools.MeasureBattery => Loc.Resolve("batt_hist_tools_measure_battery"),
        _ => "<null>"
    };

    /// <summary>
    /// Lists the same members in the same order as GetNames, so index i of one matches index i of
    /// the other.
    /// </summary>
    public static BatteryHistoryTools[] GetValues() =>
        [BatteryHistoryTools.PanAndZoom, BatteryHistoryTools.MeasureTime, BatteryHistoryTools.MeasureBattery];

    public static string[] GetNames() =>
        [nameof(BatteryHistoryTools.PanAndZoom), nameof(BatteryHistoryTools.MeasureTime), nameof(BatteryHistoryTools.MeasureBattery)];
}
