using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message;

/// <summary>
/// The id byte of a message frame (the frame is described at <see cref="DeviceMessage"/>).
/// <para>
/// Payload notation of the members below: "offset type meaning", offsets counting from the first
/// payload byte. Integers are little-endian; u8, u16 and u32 are unsigned, i64 is signed two's
/// complement. bool is one byte, 0 = false, 1 = true (read any non-zero byte as true). str is a u8
/// byte count N followed by N bytes of UTF-8, with no terminator. An enum name stands for one byte
/// holding the numeric value of that enum's member, which is its position in the declaration from 0
/// (Model/Constants/*.cs, Message/*.cs, Message/Decoder/*.cs). "Rest:" means repeated entries up to
/// the end of the payload.
/// </para>
/// <para>
/// "app → buds" is sent by the program, "buds → app" by the earbuds; Request and Response are the
/// frame's type byte. The earbuds answer a Set* request by applying it and sending StatusUpdated;
/// they clamp values to the model's limits and ignore settings of features the model lacks, as well
/// as ids they do not know.
/// </para>
/// </summary>
[CompiledEnum]
public enum MsgIds : byte
{
    /// <summary>
    /// buds → app, Response; sent right after connecting and again on every change of a field
    /// (battery, placement, a setting, the firmware version after an update). 28 bytes and a str:
    /// 0 u8 battery left %, 1 u8 battery right %, 2 u8 battery case % (0..100);
    /// 3 PlacementStates left; 4 PlacementStates right; 5 Models; 6 DeviceIds (colour);
    /// 7 NoiseControlModes; 8 u8 ambient sound volume (0..DeviceSpec.MaximumAmbientVolume);
    /// 9 bool ANC level high; 10 bool noise control with one earbud; 11 bool voice detect;
    /// 12 VoiceDetectTimeouts; 13 bool ambient extra loud; 14 bool ambient voice focus;
    /// 15 bool ambient customisation on; 16 u8 customised ambient volume left and 17 u8 right
    /// (0..DeviceSpec.MaximumLeftRightAmbientVolume); 18 u8 ambient tone (0..4);
    /// 19 bool equalizer on; 20 u8 EQ preset (0..DeviceSpec.EqPresets - 1);
    /// 21 u8 stereo balance (0..32, 16 = centre); 22 bool touchpad locked; 23 bool double-edge touch;
    /// 24 TouchOptions left; 25 TouchOptions right; 26 bool Bixby wake-up; 27 BixbyLanguages;
    /// 28 str firmware version. A feature the model lacks is sent as 0.
    /// </summary>
    StatusUpdated = 0x01,

    /// <summary>app → buds, Request: 0 NoiseControlModes.</summary>
    SetNoiseControlMode = 0x10,
    /// <summary>app → buds, Request: 0 u8 ambient sound volume.</summary>
    SetAmbientVolume = 0x11,
    /// <summary>app → buds, Request: 0 bool ANC level high.</summary>
    SetAncLevel = 0x12,
    /// <summary>app → buds, Request: 0 bool noise control with one earbud.</summary>
    SetNcWithOneEarbud = 0x13,
    /// <summary>app → buds, Request: 0 bool voice detect, 1 VoiceDetectTimeouts.</summary>
    SetVoiceDetect = 0x14,
    /// <summary>app → buds, Request: 0 bool ambient extra loud.</summary>
    SetAmbientExtraLoud = 0x15,
    /// <summary>app → buds, Request: 0 bool ambient voice focus.</summary>
    SetAmbientVoiceFocus = 0x16,
    /// <summary>app → buds, Request: 0 bool customisation on, 1 u8 left volume, 2 u8 right volume, 3 u8 tone.</summary>
    SetAmbientCustomize = 0x17,
    /// <summary>app → buds, Request: 0 bool equalizer on, 1 u8 EQ preset.</summary>
    SetEqualizer = 0x18,
    /// <summary>app → buds, Request: 0 u8 stereo balance.</summary>
    SetStereoBalance = 0x19,
    /// <summary>app → buds, Request: 0 bool touchpad locked.</summary>
    SetTouchpadLock = 0x1A,
    /// <summary>app → buds, Request: 0 bool double-edge touch.</summary>
    SetDoubleEdgeTouch = 0x1B,
    /// <summary>app → buds, Request: 0 TouchOptions left, 1 TouchOptions right.</summary>
    SetTouchOptions = 0x1C,
    /// <summary>app → buds, Request: 0 bool Bixby wake-up, 1 BixbyLanguages.</summary>
    SetBixbyWakeUp = 0x1D,

    /// <summary>
    /// app → buds, Request: 0 bool start (true: both earbuds beep, false: stop). The earbuds answer
    /// with FindMyBudsState.
    /// </summary>
    FindMyBuds = 0x20,
    /// <summary>
    /// app → buds, Request: 0 bool left muted, 1 bool right muted (a muted side does not beep). The
    /// earbuds answer with FindMyBudsState.
    /// </summary>
    MuteEarbud = 0x21,
    /// <summary>
    /// buds → app, Response; after FindMyBuds and MuteEarbud, and when the earbuds end a search on
    /// their own: 0 bool searching, 1 bool left muted, 2 bool right muted.
    /// </summary>
    FindMyBudsState = 0x22,

    /// <summary>
    /// app → buds, Request: 0 bool start. Start runs the test for a few seconds, after which the
    /// earbuds send FitTestResult; stop cancels it and no result follows.
    /// </summary>
    FitTest = 0x28,
    /// <summary>
    /// buds → app, Response: 0 FitTestDecoder.Result left, 1 FitTestDecoder.Result right
    /// (0 Bad, 1 Good, 2 TestFailed, e.g. for an earbud not worn).
    /// </summary>
    FitTestResult = 0x29,

    /// <summary>
    /// app → buds, Request, empty. buds → app, Response. Rest: str id (ASCII, e.g. "TOUCH"),
    /// Usage2ReportDecoder.LoggingType (0 Counter, 1 Duration in seconds, 2 Level), u8 detail
    /// (an ASCII character qualifying the value, e.g. 'L' or 'R'; 0 for none), i64 value. An id may
    /// come again with another detail.
    /// </summary>
    UsageReport = 0x30,
    /// <summary>
    /// app → buds, Request, empty. buds → app, Response. Rest: str counter name, i64 value.
    /// </summary>
    MeteringReport = 0x31,

    /// <summary>
    /// app → buds, Request: 0 u8 action, 0 = read, 1 = clear the stored SmartThings Find data.
    /// buds → app, Response: 0 SdkEarbudResult, 1 bool linked, 2 str iv, then str secret key,
    /// str token, str region: the data stored after the action (not linked and empty strings after
    /// a clear).
    /// </summary>
    SmartThingsFind = 0x38,

    /// <summary>
    /// app → buds, Request, empty. buds → app, Response: eleven str in this order: hardware version,
    /// software version, touch firmware version, protocol version, Bluetooth address
    /// ("AA:BB:CC:DD:EE:FF"), serial number, cradle software version, cradle serial number, build
    /// string, SKU, battery type. An item the model lacks is an empty string.
    /// </summary>
    SystemInfo = 0x40,
    /// <summary>
    /// app → buds, Request: empty to read the earbuds' name, or 0 str new name to set it.
    /// buds → app, Response: 0 SdkEarbudResult, 1 str the name now in effect. A new name that is
    /// empty or longer than 32 bytes is refused with InvalidParameter.
    /// </summary>
    DeviceName = 0x41,
    /// <summary>
    /// app → buds, Request, empty; no answer: the earbuds enter pairing mode and drop the connection.
    /// </summary>
    PairingMode = 0x42,
    /// <summary>
    /// buds → app, Response, empty: the wearer said the wake-up word while Bixby wake-up is on.
    /// </summary>
    VoiceWakeUp = 0x48,
    /// <summary>
    /// buds → app, Response: 0 Devices (0 L, 1 R), the side whose touchpad, set to
    /// TouchOptions.Custom, was long-pressed.
    /// </summary>
    TouchAction = 0x49,

    /// <summary>
    /// app → buds, Request: 0 u32 image size in bytes, 4 u32 CRC-32 of the whole image (reflected
    /// polynomial 0xEDB88320, initial value and final xor 0xFFFFFFFF; "123456789" gives 0xCBF43926),
    /// 8 u16 number of segments in the image. No answer of its own: the earbuds either start
    /// sending FirmwareData requests or send FirmwareResult with a failure (e.g. LowBattery, Pending).
    /// </summary>
    FirmwareSession = 0x50,
    /// <summary>
    /// buds → app, Request: 0 u32 offset, 4 u16 length (1..1024), asking for that part of the image.
    /// app → buds, Response: 0 u32 offset, 4 the image bytes from offset on (payload of 4 + length
    /// bytes).
    /// </summary>
    FirmwareData = 0x51,
    /// <summary>
    /// buds → app, Response: 0 u8 percent of the image received (0..100).
    /// </summary>
    FirmwareProgress = 0x52,
    /// <summary>
    /// buds → app, Response: 0 FirmwareResults. Once every byte has arrived the earbuds compare size
    /// and CRC-32 (Verify on a mismatch), send Success and restart: the connection drops and the new
    /// version comes in the StatusUpdated of the next connection.
    /// </summary>
    FirmwareResult = 0x53,
}
