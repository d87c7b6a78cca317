using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// The SmartThings Find data stored on the earbuds, after a read or a clear.
/// </summary>
[MessageDecoder(MsgIds.SmartThingsFind)]
public class SmartThingsFindDecoder : BaseMessageDecoder
{
    public SmartThingsFindDecoder(DeviceMessage message) : base(message)
    {
        Result = (SdkEarbudResult)U8();
        IsLinked = Bool();
        Iv = Str();
        SecretKey = Str();
        Token = Str();
        Region = Str();
    }

    public SdkEarbudResult Result { get; }
    public bool IsLinked { get; }
    public string Iv { get; }
    public string SecretKey { get; }
    public string Token { get; }
    public string Region { get; }
}
