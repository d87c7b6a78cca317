/*
 * Lists the touchpad actions, each with a LocalizableDescription key that TouchOptionsExtensions
 * resolves through Loc.Resolve.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

/// <summary>
/// What a long press on one earbud's touchpad does.
/// </summary>
[CompiledEnum]
public enum TouchOptions
{
    [LocalizableDescription("touchoption_voice")]
    Voice,
    [LocalizableDescription("touchoption_quickambientsound")]
    QuickAmbientSound,
    [LocalizableDescription("touchoption_volume")]
    Volume,
    [LocalizableDescription("touchoption_volume_up")]
    VolumeUp,
    [LocalizableDescription("touchoption_volume_down")]
    VolumeDown,
    [LocalizableDescription("touchoption_ambientsound")]
    AmbientSound,
    [LocalizableDescription("touchoption_switch_noisecontrols")]
    SwitchNoiseControls,
    [LocalizableDescription("touchoption_spotify")]
    Spotify,
    /// <summary>
    /// Custom is last; adding a member here also needs a new switch arm and new entries in both
    /// lists of TouchOptionsExtensions, which does not derive them from the enum.
    /// </summary>
    [LocalizableDescription("touchoption_custom")]
    Custom
}
