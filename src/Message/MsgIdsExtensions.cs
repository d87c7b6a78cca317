/*
 * Gives every MsgIds member and its name as arrays built without reflection, both in declaration
 * order, which is also ascending id order, so GetValues()[i] and GetNames()[i] describe the same
 * member.
 */
namespace GalaxyBudsClient.Message;

public static class MsgIdsExtensions
{
    /// <summary>
    /// Holds 32 entries, one per member; a member added to MsgIds appears here only once it is
    /// written into both lists at the same position, otherwise values and names fall out of step.
    /// </summary>
    public static MsgIds[] GetValues() =>
    [
        MsgIds.StatusUpdated, MsgIds.SetNoiseControlMode, MsgIds.SetAmbientVolume, MsgIds.SetAncLevel,
        MsgIds.SetNcWithOneEarbud, MsgIds.SetVoiceDetect, MsgIds.SetAmbientExtraLoud,
        MsgIds.SetAmbientVoiceFocus, MsgIds.SetAmbientCustomize, MsgIds.SetEqualizer, MsgIds.SetStereoBalance,
        MsgIds.SetTouchpadLock, MsgIds.SetDoubleEdgeTouch, MsgIds.SetTouchOptions, MsgIds.SetBixbyWakeUp,
        MsgIds.FindMyBuds, MsgIds.MuteEarbud, MsgIds.FindMyBudsState, MsgIds.FitTest, MsgIds.FitTestResult,
        MsgIds.UsageReport, MsgIds.MeteringReport, MsgIds.SmartThingsFind, MsgIds.SystemInfo,
        MsgIds.DeviceName, MsgIds.PairingMode, MsgIds.VoiceWakeUp, MsgIds.TouchAction, MsgIds.FirmwareSession,
        MsgIds.FirmwareData, MsgIds.FirmwareProgress, MsgIds.FirmwareResult
    ];

    /// <summary>
    /// nameof gives the member's name as text, e.g. "FirmwareData" for 0x51; each call builds a new
    /// array, so a caller may change it without affecting later calls.
    /// </summary>
    public static string[] GetNames() =>
    [
        nameof(MsgIds.StatusUpdated), nameof(MsgIds.SetNoiseControlMode), nameof(MsgIds.SetAmbientVolume),
        nameof(MsgIds.SetAncLevel), nameof(MsgIds.SetNcWithOneEarbud), nameof(MsgIds.SetVoiceDetect),
        nameof(MsgIds.SetAmbientExtraLoud), nameof(MsgIds.SetAmbientVoiceFocus),
        nameof(MsgIds.SetAmbientCustomize), nameof(MsgIds.SetEqualizer), nameof(MsgIds.SetStereoBalance),
        nameof(MsgIds.SetTouchpadLock), nameof(MsgIds.SetDoubleEdgeTouch), nameof(MsgIds.SetTouchOptions),
        nameof(MsgIds.SetBixbyWakeUp), nameof(MsgIds.FindMyBuds), nameof(MsgIds.MuteEarbud),
        nameof(MsgIds.FindMyBudsState), nameof(MsgIds.FitTest), nameof(MsgIds.FitTestResult),
        nameof(MsgIds.UsageReport), nameof(MsgIds.MeteringReport), nameof(MsgIds.SmartThingsFind),
        nameof(MsgIds.SystemInfo), nameof(MsgIds.DeviceName), nameof(MsgIds.PairingMode),
        nameof(MsgIds.VoiceWakeUp), nameof(MsgIds.TouchAction), nameof(MsgIds.FirmwareSession),
        nameof(MsgIds.FirmwareData), nameof(MsgIds.FirmwareProgress), nameof(MsgIds.FirmwareResult)
    ];
}
