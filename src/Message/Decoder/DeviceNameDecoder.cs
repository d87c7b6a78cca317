using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// The answer to reading or setting the earbuds' name.
/// </summary>
[MessageDecoder(MsgIds.DeviceName)]
public class DeviceNameDecoder : BaseMessageDecoder
{
    public DeviceNameDecoder(DeviceMessage message) : base(message)
    {
        Result = (SdkEarbudResult)U8();
        Name = Str();
    }

    public SdkEarbudResult Result { get; }
    public string Name { get; }
}
