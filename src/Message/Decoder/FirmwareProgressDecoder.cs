/*
 * Decodes a firmware update progress message: one byte, read as the percentage.
 */
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

[MessageDecoder(MsgIds.FirmwareProgress)]
public class FirmwareProgressDecoder : BaseMessageDecoder
{
    public FirmwareProgressDecoder(DeviceMessage message) : base(message)
    {
        Percent = U8();
    }

    public int Percent { get; }
}
