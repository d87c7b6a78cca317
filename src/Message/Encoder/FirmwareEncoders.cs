/*
 * Builds the two messages the program sends during a firmware update: FirmwareSessionEncoder
 * announces the image's size, CRC-32 and segment count, and each FirmwareDataEncoder answers one
 * request from the earbuds with the slice of the image at its offset.
 */
using System.Buffers.Binary;
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Encoder;

/// <summary>
/// Opens an update session for the whole image, which the earbuds then fetch with FirmwareData.
/// </summary>
[MessageEncoder(MsgIds.FirmwareSession)]
public class FirmwareSessionEncoder(byte[] image, int segmentCount) : BaseMessageEncoder
{
    public override MsgIds Id => MsgIds.FirmwareSession;

    protected override byte[] Payload
    {
        get
        {
            var payload = new byte[10];
            // A 3000-byte image (0x0BB8) gives B8 0B 00 00 in bytes 0..3; the CRC fills bytes 4..7
            // and the segment count bytes 8..9.
            BinaryPrimitives.WriteUInt32LittleEndian(payload, (uint)image.Length);
            BinaryPrimitives.WriteUInt32LittleEndian(payload.AsSpan(4), Crc32(image));
            BinaryPrimitives.WriteUInt16LittleEndian(payload.AsSpan(8), (ushort)segmentCount);
            return payload;
        }
    }

    /// <summary>
    /// Bit-by-bit reflected CRC-32, lowest bit first; an empty span returns ~0xFFFFFFFF, which is
    /// 0.
    /// </summary>
    internal static uint Crc32(ReadOnlySpan<byte> data)
    {
        var crc = 0xFFFFFFFF;
        foreach (var b in data)
        {
            crc ^= b;
            for (var i = 0; i < 8; i++)
                crc = (crc & 1) != 0 ? crc >> 1 ^ 0xEDB88320 : crc >> 1;
        }
        return ~crc;
    }
}

/// <summary>
/// Answers a FirmwareDataRequestDecoder with the requested part of the image.
/// </summary>
[MessageEncoder(MsgIds.FirmwareData)]
public class FirmwareDataEncoder(uint offset, ReadOnlyMemory<byte> data) : BaseMessageEncoder
{
    public override MsgIds Id => MsgIds.FirmwareData;
    /// <summary>
    /// Response, because this message answers the FirmwareData request that the earbuds sent.
    /// </summary>
    public override MsgTypes Type => MsgTypes.Response;

    protected override byte[] Payload
    {
        get
        {
            // A request for 1024 bytes gives a 1028-byte payload, well under the 2048-byte frame
            // limit.
            var payload = new byte[4 + data.Length];
            BinaryPrimitives.WriteUInt32LittleEndian(payload, offset);
            data.Span.CopyTo(payload.AsSpan(4));
            return payload;
        }
    }
}
