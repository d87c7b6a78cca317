namespace GalaxyBudsClient.Message;

/// <summary>
/// A received frame or payload that does not follow the layout of DeviceMessage and MsgIds.
/// </summary>
public class InvalidPacketException(InvalidPacketException.Reasons reason, string message) : Exception($"{reason}: {message}")
{
    public enum Reasons
    {
        /// <summary>Missing start or end marker.</summary>
        Marker,
        /// <summary>Payload length above DeviceMessage.MaxPayloadLength.</summary>
        Length,
        Checksum,
        /// <summary>A payload shorter than the layout of its MsgIds member.</summary>
        Payload
    }

    public Reasons Reason { get; } = reason;
}
