/*
 * Decodes the outcome of a firmware update: one byte cast to FirmwareResults.
 */
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

[MessageDecoder(MsgIds.FirmwareResult)]
public class FirmwareResultDecoder : BaseMessageDecoder
{
    public FirmwareResultDecoder(DeviceMessage message) : base(message)
    {
        Result = (FirmwareResults)U8();
    }

    public FirmwareResults Result { get; }
}
