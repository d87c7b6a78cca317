using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// The earbuds ask for a part of the firmware image; answer it with FirmwareDataEncoder.
/// </summary>
[MessageDecoder(MsgIds.FirmwareData)]
public class FirmwareDataRequestDecoder : BaseMessageDecoder
{
    public FirmwareDataRequestDecoder(DeviceMessage message) : base(message)
    {
        Offset = U32();
        Length = U16();
    }

    public uint Offset { get; }
    public int Length { get; }
}
