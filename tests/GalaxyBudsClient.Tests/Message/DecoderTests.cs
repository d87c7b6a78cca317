/*
 * Tests the message decoders and encoders against hand-built payloads. Decode wraps a payload in a
 * Response DeviceMessage, passes it to MessageDecoderFactory and asserts the decoder type, and Str
 * builds length-prefixed UTF-8 strings. Each test compares the decoded fields or the encoded
 * payload bytes with fixed values. The tests cover status, find-my-buds, fit test, usage and
 * metering reports, SmartThings Find, system info and name, setting encoders, and the firmware
 * update messages.
 */
using System.Text;
using GalaxyBudsClient.Generated.Decoders;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using Xunit;

namespace GalaxyBudsClient.Tests.Message;

public class DecoderTests
{
    /// <summary>
    /// Fails the test, instead of returning null, when the factory gives no decoder or one of
    /// another type.
    /// </summary>
    private static T Decode<T>(MsgIds id, byte[] payload) =>
        Assert.IsType<T>(MessageDecoderFactory.CreateDecoder(new DeviceMessage(id, MsgTypes.Response, payload)));

    /// <summary>
    /// Each string is prefixed by its UTF-8 byte count in one byte; for example "Bö" becomes 3,
    /// 'B', 0xC3, 0xB6, since ö takes two bytes.
    /// </summary>
    private static byte[] Str(params string[] texts) =>
        texts.SelectMany(t => (byte[])[(byte)Encoding.UTF8.GetByteCount(t), ..Encoding.UTF8.GetBytes(t)]).ToArray();

    [Fact]
    public void StatusUpdate()
    {
        var d = Decode<StatusUpdateDecoder>(MsgIds.StatusUpdated,
            [80, 75, 50, 1, 3, 6, 36, 2, 3, 1, 0, 1, 2, 0, 1, 1, 2, 3, 4, 1, 5, 16, 1, 0, 8, 2, 1, 2, ..Str("R510XXU0")]);

        Assert.Equal((80, 75, 50), (d.BatteryL, d.BatteryR, d.BatteryCase));
        Assert.Equal((PlacementStates.Wearing, PlacementStates.Case), (d.PlacementL, d.PlacementR));
        Assert.Equal((Models.Buds2Pro, DeviceIds.Buds2ProGrey), (d.Model, d.DeviceColor));
        Assert.Equal((NoiseControlModes.NoiseReduction, 3, true, false), (d.NoiseControlMode, d.AmbientSoundVolume, d.IsAncLevelHigh, d.IsNcWithOneEarbudAllowed));
        Assert.Equal((true, VoiceDetectTimeouts.Sec15), (d.IsVoiceDetectEnabled, d.VoiceDetectTimeout));
        Assert.Equal((false, true), (d.IsAmbientExtraLoudEnabled, d.IsAmbientVoiceFocusEnabled));
        Assert.Equal((true, 2, 3, 4), (d.IsAmbientCustomizationEnabled, d.AmbientSoundVolumeLeft, d.AmbientSoundVolumeRight, d.AmbientSoundTone));
        Assert.Equal((true, 5, 16), (d.IsEqEnabled, d.EqPreset, d.StereoBalance));
        Assert.Equal((true, false, TouchOptions.Custom, TouchOptions.Volume), (d.IsTouchpadLocked, d.IsDoubleEdgeTouchEnabled, d.TouchOptionL, d.TouchOptionR));
        Assert.Equal((true, BixbyLanguages.enUs, "R510XXU0"), (d.IsBixbyWakeUpEnabled, d.BixbyLanguage, d.FirmwareVersion));
    }

    [Fact]
    public void FindMyBudsStateAndTouchAction()
    {
        var state = Decode<FindMyBudsStateDecoder>(MsgIds.FindMyBudsState, [1, 0, 1]);
        Assert.Equal((true, false, true), (state.IsSearching, state.IsLeftMuted, state.IsRightMuted));
        Assert.Equal(Devices.R, Decode<TouchActionDecoder>(MsgIds.TouchAction, [1]).Side);
        // VoiceWakeUp gets no decoder, so the factory returns null for it.
        Assert.Null(MessageDecoderFactory.CreateDecoder(new DeviceMessage(MsgIds.VoiceWakeUp, MsgTypes.Response, [])));
    }

    [Fact]
    public void FitTestResult()
    {
        var d = Decode<FitTestDecoder>(MsgIds.FitTestResult, [0, 2]);
        // One byte per side: 0 decodes to Bad and 2 to TestFailed.
        Assert.Equal((FitTestDecoder.Result.Bad, FitTestDecoder.Result.TestFailed), (d.Left, d.Right));
    }

    [Fact]
    public void ShortPayloadIsRejected()
    {
        // A single byte is too short for the two-sided fit test result and is rejected with the
        // Payload reason.
        var e = Assert.Throws<InvalidPacketException>(() => Decode<FitTestDecoder>(MsgIds.FitTestResult, [1]));
        Assert.Equal(InvalidPacketException.Reasons.Payload, e.Reason);
    }

    [Fact]
    public void UsageReportGroupsValuesByIdAndKeepsTheFirstType()
    {
        // Each entry is an id string, a type byte, a detail character and an eight-byte
        // little-endian value; the third entry repeats TOUCH with type 1.
        var d = Decode<Usage2ReportDecoder>(MsgIds.UsageReport,
        [
            ..Str("TOUCH"), 0, (byte)'L', 12, 0, 0, 0, 0, 0, 0, 0,
            ..Str("BATT"), 2, 0, 95, 0, 0, 0, 0, 0, 0, 0,
            ..Str("TOUCH"), 1, (byte)'R', 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
        ]);

        Assert.Equal(["TOUCH", "BATT"], d.Items.Select(i => i.Id));
        // The repeated TOUCH entry is merged into the first one, which keeps its Counter type
        // although the later entry carries type 1.
        Assert.Equal(Usage2ReportDecoder.LoggingType.Counter, d.Items[0].Type);
        // Eight 0xFF bytes read as a signed 64-bit value give -1.
        Assert.Equal([('L', 12L), ('R', -1L)], d.Items[0].ValueItems.Select(v => (v.Detail, v.Value)));
        Assert.Equal(Usage2ReportDecoder.LoggingType.Level, d.Items[1].Type);
        // A detail byte of 0 becomes the '\0' character.
        Assert.Equal(('\0', 95L), (d.Items[1].ValueItems[0].Detail, d.Items[1].ValueItems[0].Value));
    }

    [Fact]
    public void MeteringReport()
    {
        var d = Decode<MeteringReportDecoder>(MsgIds.MeteringReport, [..Str("a2dp"), 7, 1, 0, 0, 0, 0, 0, 0]);
        // The counter is read little-endian: 7 + 1 * 256 = 263.
        Assert.Equal([new KeyValuePair<string, long>("a2dp", 263)], d.Counters);
    }

    [Fact]
    public void SmartThingsFind()
    {
        var d = Decode<SmartThingsFindDecoder>(MsgIds.SmartThingsFind, [0, 1, ..Str("iv", "key", "tok", "eu")]);
        Assert.Equal((SdkEarbudResult.Success, true, "iv", "key", "tok", "eu"), (d.Result, d.IsLinked, d.Iv, d.SecretKey, d.Token, d.Region));
        // The clear flag encodes as the single byte 1.
        Assert.Equal([1], new SmartThingsFindEncoder(clear: true).Encode().Payload);
    }

    [Fact]
    public void SystemInfoAndName()
    {
        var d = Decode<SystemInfoDecoder>(MsgIds.SystemInfo, Str("hw", "sw", "touch", "proto", "AA:BB", "sn", "csw", "csn", "build", "sku", "li"));
        Assert.Equal(("hw", "sw", "touch", "proto", "AA:BB", "sn"), (d.HwVersion, d.SwVersion, d.TouchSwVersion, d.ProtocolVersion, d.BluetoothAddress, d.SerialNumber));
        Assert.Equal(("csw", "csn", "build", "sku", "li"), (d.CradleSwVersion, d.CradleSerialNumber, d.BuildString, d.DeviceSku, d.BatteryType));

        var name = Decode<DeviceNameDecoder>(MsgIds.DeviceName, [3, ..Str("Bö")]);
        // The leading 3 is the result code, read as InvalidParameter, and the length-prefixed name
        // follows it.
        Assert.Equal((SdkEarbudResult.InvalidParameter, "Bö"), (name.Result, name.Name));
        Assert.Equal([3, (byte)'B', 0xC3, 0xB6], new DeviceNameEncoder("Bö").Encode().Payload);
        // With no name, the encoder sends an empty payload.
        Assert.Empty(new DeviceNameEncoder().Encode().Payload);
    }

    [Fact]
    public void SettingEncoders()
    {
        var m = new SetVoiceDetectEncoder(true, VoiceDetectTimeouts.Sec10).Encode();
        Assert.Equal((MsgIds.SetVoiceDetect, MsgTypes.Request), (m.Id, m.Type));
        Assert.Equal([1, 1], m.Payload);
        Assert.Equal([0, 3, 2, 4], new SetAmbientCustomizeEncoder(false, 3, 2, 4).Encode().Payload);
        // Custom and Volume are sent as 8 and 2, one byte per side with the left side first.
        Assert.Equal([8, 2], new SetTouchOptionsEncoder(TouchOptions.Custom, TouchOptions.Volume).Encode().Payload);
    }

    [Fact]
    public void FirmwareMessages()
    {
        var session = new FirmwareSessionEncoder("123456789"u8.ToArray(), 3).Encode();
        Assert.Equal((MsgIds.FirmwareSession, MsgTypes.Request), (session.Id, session.Type));
        // Traced: the first four bytes are the data length 9 little-endian, the next four its
        // CRC-32 0xCBF43926 low byte first, and the last two the value 3 as two little-endian
        // bytes.
        Assert.Equal([9, 0, 0, 0, 0x26, 0x39, 0xF4, 0xCB, 3, 0], session.Payload);

        var request = Decode<FirmwareDataRequestDecoder>(MsgIds.FirmwareData, [0, 4, 0, 0, 0, 2]);
        // Offset bytes 0, 4, 0, 0 read little-endian as 0x400 = 1024, and length bytes 0, 2 read
        // as 0x200 = 512.
        Assert.Equal((1024u, 512), (request.Offset, request.Length));

        var data = new FirmwareDataEncoder(1024, new byte[] { 7, 8 }).Encode();
        Assert.Equal((MsgIds.FirmwareData, MsgTypes.Response), (data.Id, data.Type));
        // The data response repeats the offset as four little-endian bytes before the data itself.
        Assert.Equal([0, 4, 0, 0, 7, 8], data.Payload);

        Assert.Equal(42, Decode<FirmwareProgressDecoder>(MsgIds.FirmwareProgress, [42]).Percent);
        Assert.Equal(FirmwareResults.Verify, Decode<FirmwareResultDecoder>(MsgIds.FirmwareResult, [4]).Result);
    }
}
