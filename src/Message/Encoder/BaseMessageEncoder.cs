namespace GalaxyBudsClient.Message.Encoder;

/// <summary>
/// Builds a message to send, in the payload layout its MsgIds member documents.
/// </summary>
public abstract class BaseMessageEncoder
{
    public abstract MsgIds Id { get; }
    public virtual MsgTypes Type => MsgTypes.Request;
    protected abstract byte[] Payload { get; }

    public DeviceMessage Encode() => new(Id, Type, Payload);

    protected static byte B(bool value) => value ? (byte)1 : (byte)0;
}

/// <summary>
/// An encoder whose payload is known when it is constructed.
/// </summary>
public abstract class SimpleEncoder(MsgIds id, params byte[] payload) : BaseMessageEncoder
{
    public override MsgIds Id => id;
    protected override byte[] Payload => payload;
}
