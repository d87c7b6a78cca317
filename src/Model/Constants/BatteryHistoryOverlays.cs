/*
 * Lists the four overlay choices for the battery history, each tagged with a
 * LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum BatteryHistoryOverlays
{
    /// <summary>
    /// None comes first, so it is the default value, 0.
    /// </summary>
    [LocalizableDescription("batt_hist_overlay_none")]
    None,
    [LocalizableDescription("batt_hist_overlay_noise_controls")]
    NoiseControls,
    [LocalizableDescription("batt_hist_overlay_wearing")]
    Wearing,
    [LocalizableDescription("batt_hist_overlay_host_device")]
    HostDevice,
}
