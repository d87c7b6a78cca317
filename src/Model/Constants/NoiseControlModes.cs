/*
 * Names the noise control modes, each with a key; NoiseReduction's key is anc.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum NoiseControlModes
{
    /// <summary>
    /// Off is first, so it is the default value 0.
    /// </summary>
    [LocalizableDescription(@"off")]
    Off,
    [LocalizableDescription(@"mainpage_ambient_sound")]
    AmbientSound,
    [LocalizableDescription(@"anc")]
    NoiseReduction,
    [LocalizableDescription(@"adaptive")]
    Adaptive,
}
