using System.Buffers.Binary;
using System.Text;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// Parses the payload of a received message, in the layout its MsgIds member documents, into typed
/// properties. Each derived class reads its fields in its constructor with the readers below, which
/// throw InvalidPacketException (Reasons.Payload) when the payload is too short.
/// </summary>
public abstract class BaseMessageDecoder(DeviceMessage message)
{
    private int _position;

    public DeviceMessage Message { get; } = message;

    protected bool HasMore => _position < Message.Payload.Length;

    private ReadOnlySpan<byte> Take(int count)
    {
        if (_position + count > Message.Payload.Length)
            throw new InvalidPacketException(InvalidPacketException.Reasons.Payload,
                $"{Message.Id} payload of {Message.Payload.Length} bytes ends before byte {_position + count}");
        _position += count;
        return Message.Payload.AsSpan(_position - count, count);
    }

    protected byte U8() => Take(1)[0];
    protected bool Bool() => U8() != 0;
    protected ushort U16() => BinaryPrimitives.ReadUInt16LittleEndian(Take(2));
    protected uint U32() => BinaryPrimitives.ReadUInt32LittleEndian(Take(4));
    protected long I64() => BinaryPrimitives.ReadInt64LittleEndian(Take(8));
    protected string Str() => Encoding.UTF8.GetString(Take(U8()));
}
