/*
 * Names which earbuds are worn: None, R, L or Both, each with a key; R comes before L here, unlike
 * Devices.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum LegacyWearStates
{
    [LocalizableDescription(@"event_none")]
    None,
    [LocalizableDescription(@"right")]
    R,
    [LocalizableDescription(@"left")]
    L,
    [LocalizableDescription(@"both")]
    Both,
}
