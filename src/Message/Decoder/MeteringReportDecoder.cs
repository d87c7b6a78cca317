using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// Named counters the earbuds keep, in the order they were sent.
/// </summary>
[MessageDecoder(MsgIds.MeteringReport)]
public class MeteringReportDecoder : BaseMessageDecoder
{
    public MeteringReportDecoder(DeviceMessage message) : base(message)
    {
        while (HasMore)
            Counters.Add(new KeyValuePair<string, long>(Str(), I64()));
    }

    public List<KeyValuePair<string, long>> Counters { get; } = [];
}
