/*
 * Tests the DeviceMessage frame format and its streaming Reader. The cases cover the checksum
 * check values, an encode and read round trip, and corrupt frames that are reported while the next
 * frame is still read. They also cover two frames in one buffer and a frame split at every
 * possible point. The Read helper collects the reader's errors through its callback and returns
 * them together with the messages.
 */
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Encoder;
using Xunit;

namespace GalaxyBudsClient.Tests.Message;

public class DeviceMessageTests
{
    private static readonly DeviceMessage Sample = new(MsgIds.SetEqualizer, MsgTypes.Request, [1, 4]);

    private static (List<DeviceMessage> Messages, List<InvalidPacketException> Errors) Read(DeviceMessage.Reader reader, byte[] data)
    {
        var errors = new List<InvalidPacketException>();
        // Errors go to the callback, so one bad frame does not stop the messages after it from
        // being returned.
        return (reader.Read(data, errors.Add), errors);
    }

    [Fact]
    public void ChecksumsMatchTheirCheckValues()
    {
        // Both checksums are tested on the common check input "123456789".
        Assert.Equal(0x29B1, DeviceMessage.Crc16("123456789"u8));
        Assert.Equal(0xCBF43926, FirmwareSessionEncoder.Crc32("123456789"u8));
    }

    [Fact]
    public void FrameRoundTrips()
    {
        var frame = Sample.Encode();
        // The CRC-16 covers the six bytes between the start marker and the checksum: the length,
        // type, id and payload.
        var crc = DeviceMessage.Crc16(frame.AsSpan(1, 6));
        // Traced: start marker 0xA7, length field 2 as two little-endian bytes, 0 for the Request
        // type, 0x18 for the SetEqualizer id, payload 1, 4, the CRC low byte first, then end
        // marker 0x7A.
        Assert.Equal([0xA7, 2, 0, 0, 0x18, 1, 4, (byte)crc, (byte)(crc >> 8), 0x7A], frame);

        var (messages, errors) = Read(new DeviceMessage.Reader(), frame);
        Assert.Empty(errors);
        var message = Assert.Single(messages);
        Assert.Equal((MsgIds.SetEqualizer, MsgTypes.Request), (message.Id, message.Type));
        Assert.Equal([1, 4], message.Payload);
    }

    [Theory]
    [InlineData(6, 5, InvalidPacketException.Reasons.Checksum)]
    [InlineData(2, 0x08, InvalidPacketException.Reasons.Length)]
    [InlineData(1, 0x00, InvalidPacketException.Reasons.Marker)]
    [InlineData(0, 0x00, InvalidPacketException.Reasons.Marker)]
    [InlineData(9, 0x00, InvalidPacketException.Reasons.Marker)]
    public void CorruptFrameIsReportedAndTheNextOneRead(int index, byte value, InvalidPacketException.Reasons reason)
    {
        var bad = Sample.Encode();
        bad[index] = value;
        var good = new DeviceMessage(MsgIds.FitTest, MsgTypes.Request, [1]);

        var (messages, errors) = Read(new DeviceMessage.Reader(), [..bad, ..good.Encode()]);

        Assert.Equal(reason, Assert.Single(errors).Reason);
        Assert.Equal(MsgIds.FitTest, Assert.Single(messages).Id);
    }

    [Fact]
    public void TwoFramesInOneBufferGiveTwoMessages()
    {
        var second = new DeviceMessage(MsgIds.StatusUpdated, MsgTypes.Response, []);

        var (messages, errors) = Read(new DeviceMessage.Reader(), [..Sample.Encode(), ..second.Encode()]);

        Assert.Empty(errors);
        Assert.Equal([MsgIds.SetEqualizer, MsgIds.StatusUpdated], messages.Select(m => m.Id));
    }

    [Fact]
    public void FrameCutAtAnyPointIsKeptUntilItsRestArrives()
    {
        var frame = Sample.Encode();
        // Every cut from 1 to length - 1 is tried with a fresh reader; the first part must yield
        // nothing, and the rest must complete exactly one message without errors.
        for (var cut = 1; cut < frame.Length; cut++)
        {
            var reader = new DeviceMessage.Reader();
            Assert.Empty(Read(reader, frame[..cut]).Messages);
            var (messages, errors) = Read(reader, frame[cut..]);
            Assert.Empty(errors);
            Assert.Equal([1, 4], Assert.Single(messages).Payload);
        }
    }
}
