using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// A long press on a touchpad set to TouchOptions.Custom.
/// </summary>
[MessageDecoder(MsgIds.TouchAction)]
public class TouchActionDecoder : BaseMessageDecoder
{
    public TouchActionDecoder(DeviceMessage message) : base(message)
    {
        Side = (Devices)U8();
    }

    public Devices Side { get; }
}
