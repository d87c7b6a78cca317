/*
 * Names where an earbud is, as IBasicStatusUpdate reports it for each side, each with a
 * LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum PlacementStates
{
    [LocalizableDescription(@"placement_disconnected")]
    Disconnected,
    [LocalizableDescription(@"placement_wearing")]
    Wearing,
    [LocalizableDescription(@"placement_not_wearing")]
    Idle,
    [LocalizableDescription(@"placement_in_case")]
    Case,
    /// <summary>
    /// ClosedCase reuses the placement_disconnected key, so its label matches that of Disconnected.
    /// </summary>
    [LocalizableDescription(@"placement_disconnected")]
    ClosedCase,
    [LocalizableDescription(@"placement_charging")]
    Charging,
}
