/*
 * Encoders for the Set* requests, each a SimpleEncoder whose payload is its constructor arguments
 * in the byte order that the matching MsgIds member documents; bools become 0 or 1 through B, and
 * enums and ints are cast to one byte. The earbuds apply each request and answer with
 * StatusUpdated.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Message.Encoder;

[MessageEncoder(MsgIds.SetNoiseControlMode)]
public class SetNoiseControlModeEncoder(NoiseControlModes mode) : SimpleEncoder(MsgIds.SetNoiseControlMode, (byte)mode);

/// <summary>
/// The earbuds clamp the volume to the model's maximum, so no range check is made here.
/// </summary>
[MessageEncoder(MsgIds.SetAmbientVolume)]
public class SetAmbientVolumeEncoder(int volume) : SimpleEncoder(MsgIds.SetAmbientVolume, (byte)volume);

[MessageEncoder(MsgIds.SetAncLevel)]
public class SetAncLevelEncoder(bool high) : SimpleEncoder(MsgIds.SetAncLevel, B(high));

[MessageEncoder(MsgIds.SetNcWithOneEarbud)]
public class SetNcWithOneEarbudEncoder(bool allowed) : SimpleEncoder(MsgIds.SetNcWithOneEarbud, B(allowed));

/// <summary>
/// The enum byte is the timeout's position in VoiceDetectTimeouts, counted from 0.
/// </summary>
[MessageEncoder(MsgIds.SetVoiceDetect)]
public class SetVoiceDetectEncoder(bool enabled, VoiceDetectTimeouts timeout)
    : SimpleEncoder(MsgIds.SetVoiceDetect, B(enabled), (byte)timeout);

[MessageEncoder(MsgIds.SetAmbientExtraLoud)]
public class SetAmbientExtraLoudEncoder(bool enabled) : SimpleEncoder(MsgIds.SetAmbientExtraLoud, B(enabled));

[MessageEncoder(MsgIds.SetAmbientVoiceFocus)]
public class SetAmbientVoiceFocusEncoder(bool enabled) : SimpleEncoder(MsgIds.SetAmbientVoiceFocus, B(enabled));

/// <summary>
/// Byte order is enabled, left, right, tone; StatusUpdated reports the tone as 0..4.
/// </summary>
[MessageEncoder(MsgIds.SetAmbientCustomize)]
public class SetAmbientCustomizeEncoder(bool enabled, int left, int right, int tone)
    : SimpleEncoder(MsgIds.SetAmbientCustomize, B(enabled), (byte)left, (byte)right, (byte)tone);

[MessageEncoder(MsgIds.SetEqualizer)]
public class SetEqualizerEncoder(bool enabled, int preset) : SimpleEncoder(MsgIds.SetEqualizer, B(enabled), (byte)preset);

/// <summary>
/// Balance runs 0..32, and 16 centres the sound.
/// </summary>
[MessageEncoder(MsgIds.SetStereoBalance)]
public class SetStereoBalanceEncoder(int balance) : SimpleEncoder(MsgIds.SetStereoBalance, (byte)balance);

[MessageEncoder(MsgIds.SetTouchpadLock)]
public class SetTouchpadLockEncoder(bool locked) : SimpleEncoder(MsgIds.SetTouchpadLock, B(locked));

[MessageEncoder(MsgIds.SetDoubleEdgeTouch)]
public class SetDoubleEdgeTouchEncoder(bool enabled) : SimpleEncoder(MsgIds.SetDoubleEdgeTouch, B(enabled));

[MessageEncoder(MsgIds.SetTouchOptions)]
public class SetTouchOptionsEncoder(TouchOptions left, TouchOptions right)
    : SimpleEncoder(MsgIds.SetTouchOptions, (byte)left, (byte)right);

[MessageEncoder(MsgIds.SetBixbyWakeUp)]
public class SetBixbyWakeUpEncoder(bool enabled, BixbyLanguages language)
    : SimpleEncoder(MsgIds.SetBixbyWakeUp, B(enabled), (byte)language);
