/*
 * Decodes the earbuds' status update, the message the settings pages apply, into one property per
 * field. The payload is a fixed sequence read strictly in order: battery levels, placement, model
 * and colour, then noise control, ambient sound, equaliser, touchpad and Bixby settings, and last
 * a length-prefixed firmware version. The first 28 fields take one byte each, so the smallest
 * payload is 29 bytes, ending in an empty version. Moving or adding a read shifts every later
 * field, and a shorter payload throws from the base readers.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Interfaces;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// The earbuds' state: battery, placement, model and the current value of every setting.
/// </summary>
[MessageDecoder(MsgIds.StatusUpdated)]
public class StatusUpdateDecoder : BaseMessageDecoder, IBasicStatusUpdate
{
    public StatusUpdateDecoder(DeviceMessage message) : base(message)
    {
        // Battery levels are raw byte values from 0 to 255; no range is enforced here.
        BatteryL = U8();
        BatteryR = U8();
        BatteryCase = U8();
        PlacementL = (PlacementStates)U8();
        PlacementR = (PlacementStates)U8();
        Model = (Models)U8();
        DeviceColor = (DeviceIds)U8();
        // Enum fields take the byte as it is. A value outside the enum's members is kept as a
        // number.
        NoiseControlMode = (NoiseControlModes)U8();
        AmbientSoundVolume = U8();
        IsAncLevelHigh = Bool();
        IsNcWithOneEarbudAllowed = Bool();
        IsVoiceDetectEnabled = Bool();
        VoiceDetectTimeout = (VoiceDetectTimeouts)U8();
        IsAmbientExtraLoudEnabled = Bool();
        IsAmbientVoiceFocusEnabled = Bool();
        IsAmbientCustomizationEnabled = Bool();
        AmbientSoundVolumeLeft = U8();
        AmbientSoundVolumeRight = U8();
        AmbientSoundTone = U8();
        IsEqEnabled = Bool();
        EqPreset = U8();
        StereoBalance = U8();
        IsTouchpadLocked = Bool();
        IsDoubleEdgeTouchEnabled = Bool();
        TouchOptionL = (TouchOptions)U8();
        TouchOptionR = (TouchOptions)U8();
        IsBixbyWakeUpEnabled = Bool();
        BixbyLanguage = (BixbyLanguages)U8();
        // A length byte, then that many UTF-8 bytes. This is the last read, so any bytes after it
        // are ignored.
        FirmwareVersion = Str();
    }

    public int BatteryL { get; }
    public int BatteryR { get; }
    public int BatteryCase { get; }
    public PlacementStates PlacementL { get; }
    public PlacementStates PlacementR { get; }
    public Models Model { get; }
    public DeviceIds DeviceColor { get; }
    public NoiseControlModes NoiseControlMode { get; }
    public int AmbientSoundVolume { get; }
    public bool IsAncLevelHigh { get; }
    public bool IsNcWithOneEarbudAllowed { get; }
    public bool IsVoiceDetectEnabled { get; }
    public VoiceDetectTimeouts VoiceDetectTimeout { get; }
    public bool IsAmbientExtraLoudEnabled { get; }
    public bool IsAmbientVoiceFocusEnabled { get; }
    public bool IsAmbientCustomizationEnabled { get; }
    public int AmbientSoundVolumeLeft { get; }
    public int AmbientSoundVolumeRight { get; }
    public int AmbientSoundTone { get; }
    public bool IsEqEnabled { get; }
    public int EqPreset { get; }
    public int StereoBalance { get; }
    public bool IsTouchpadLocked { get; }
    public bool IsDoubleEdgeTouchEnabled { get; }
    public TouchOptions TouchOptionL { get; }
    public TouchOptions TouchOptionR { get; }
    public bool IsBixbyWakeUpEnabled { get; }
    public BixbyLanguages BixbyLanguage { get; }
    public string FirmwareVersion { get; }
}
