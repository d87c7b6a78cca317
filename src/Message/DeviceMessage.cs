using System.Buffers.Binary;
using System.Runtime.InteropServices;

namespace GalaxyBudsClient.Message;

/// <summary>
/// One message between the program and the earbuds. On the wire it is one frame of N + 8 bytes,
/// N being the payload length:
/// <code>
/// offset  size  field
/// 0       1     start marker 0xA7
/// 1       2     N, unsigned little-endian, 0..MaxPayloadLength (2048)
/// 3       1     type: MsgTypes value, 0 = Request, 1 = Response
/// 4       1     id: MsgIds value
/// 5       N     payload, laid out per id as the doc comment of that MsgIds member says
/// 5+N     2     checksum, little-endian: CRC-16/CCITT-FALSE (polynomial 0x1021, initial value
///               0xFFFF, no reflection, no final xor; "123456789" gives 0x29B1) over bytes 1..4+N,
///               that is length, type, id and payload
/// 7+N     1     end marker 0x7A
/// </code>
/// Frames follow each other with nothing in between. A receiver that meets a byte other than the
/// start marker where a frame should begin, a length above 2048, a wrong end marker or a wrong
/// checksum drops the frame and searches for the next start marker.
/// </summary>
public record DeviceMessage(MsgIds Id, MsgTypes Type, byte[] Payload)
{
    public const byte StartMarker = 0xA7;
    public const byte EndMarker = 0x7A;
    public const int MaxPayloadLength = 2048;

    /// <summary>
    /// The frame of this message. The payload must not be longer than MaxPayloadLength.
    /// </summary>
    public byte[] Encode()
    {
        var frame = new byte[Payload.Length + 8];
        frame[0] = StartMarker;
        BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(1), (ushort)Payload.Length);
        frame[3] = (byte)Type;
        frame[4] = (byte)Id;
        Payload.CopyTo(frame, 5);
        BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(^3), Crc16(frame.AsSpan(1, Payload.Length + 4)));
        frame[^1] = EndMarker;
        return frame;
    }

    internal static ushort Crc16(ReadOnlySpan<byte> data)
    {
        ushort crc = 0xFFFF;
        foreach (var b in data)
        {
            crc ^= (ushort)(b << 8);
            for (var i = 0; i < 8; i++)
                crc = (crc & 0x8000) != 0 ? (ushort)(crc << 1 ^ 0x1021) : (ushort)(crc << 1);
        }
        return crc;
    }

    /// <summary>
    /// Splits a stream of received bytes into messages. Keep one reader per connection: it holds
    /// the start of a frame that a read cut off until the rest arrives.
    /// </summary>
    public class Reader
    {
        private readonly List<byte> _buffer = [];

        /// <summary>
        /// Appends data and returns every whole frame now in the buffer, in order. Each corrupt frame
        /// (or run of bytes outside a frame) is passed to onError, and reading goes on at the next
        /// start marker.
        /// </summary>
        public List<DeviceMessage> Read(ReadOnlySpan<byte> data, Action<InvalidPacketException> onError)
        {
            _buffer.AddRange(data);
            var messages = new List<DeviceMessage>();
            while (_buffer.Count > 0)
            {
                if (_buffer[0] != StartMarker)
                {
                    Fail(0, InvalidPacketException.Reasons.Marker, "bytes outside a frame");
                    continue;
                }
                if (_buffer.Count < 3)
                    break;
                var length = _buffer[1] | _buffer[2] << 8;
                if (length > MaxPayloadLength)
                {
                    Fail(1, InvalidPacketException.Reasons.Length, $"payload length {length}");
                    continue;
                }
                if (_buffer.Count < length + 8)
                    break;
                var frame = CollectionsMarshal.AsSpan(_buffer)[..(length + 8)];
                if (frame[^1] != EndMarker)
                    Fail(1, InvalidPacketException.Reasons.Marker, "no end marker");
                else if (Crc16(frame[1..^3]) != BinaryPrimitives.ReadUInt16LittleEndian(frame[^3..]))
                    Fail(frame.Length, InvalidPacketException.Reasons.Checksum, "checksum mismatch");
                else
                {
                    messages.Add(new DeviceMessage((MsgIds)frame[4], (MsgTypes)frame[3], frame.Slice(5, length).ToArray()));
                    _buffer.RemoveRange(0, frame.Length);
                }
            }
            return messages;

            void Fail(int drop, InvalidPacketException.Reasons reason, string message)
            {
                _buffer.RemoveRange(0, drop);
                var next = _buffer.IndexOf(StartMarker);
                _buffer.RemoveRange(0, next < 0 ? _buffer.Count : next);
                onError(new InvalidPacketException(reason, message));
            }
        }
    }
}
