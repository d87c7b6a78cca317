/*
 * Lists three voice detect timeouts named for 5, 10 and 15 seconds, all sharing one
 * LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum VoiceDetectTimeouts
{
    /// <summary>
    /// Sec5 is value 0, so a member's numeric value is not its seconds count.
    /// </summary>
    [LocalizableDescription("nc_voicedetect_timeout_item")]
    Sec5,
    [LocalizableDescription("nc_voicedetect_timeout_item")]
    Sec10,
    [LocalizableDescription("nc_voicedetect_timeout_item")]
    Sec15,
}
