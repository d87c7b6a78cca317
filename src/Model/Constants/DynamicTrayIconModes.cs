/*
 * Names the tray icon settings: Disabled first, the default value 0, then BatteryMin and
 * BatteryAvg, each with a LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum DynamicTrayIconModes
{
    [LocalizableDescription("settings_dyn_tray_mode_off")]
    Disabled,
    [LocalizableDescription("settings_dyn_tray_mode_battery_min")]
    BatteryMin,
    [LocalizableDescription("settings_dyn_tray_mode_battery_avg")]
    BatteryAvg,
}
