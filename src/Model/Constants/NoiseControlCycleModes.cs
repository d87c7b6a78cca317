/*
 * Lists the touchpad noise control cycle settings AncAmb, AncOff and AmbOff, plus Unknown, each
 * with a LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;
using System.Runtime.Serialization;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum NoiseControlCycleModes
{
    [LocalizableDescription(@"touchpad_noise_control_mode_anc_amb")]
    AncAmb,
    [LocalizableDescription(@"touchpad_noise_control_mode_anc_off")]
    AncOff,
    [LocalizableDescription(@"touchpad_noise_control_mode_amb_off")]
    AmbOff,
    /// <summary>
    /// IgnoreDataMember keeps Unknown out of serializers that honour that attribute.
    /// </summary>
    [LocalizableDescription(@"unknown")]
    [IgnoreDataMember]
    Unknown,
}
