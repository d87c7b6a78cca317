/*
 * Decodes the find-my-earbuds state as three flag bytes: searching, left muted, right muted. Any
 * nonzero byte reads as true.
 */
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

[MessageDecoder(MsgIds.FindMyBudsState)]
public class FindMyBudsStateDecoder : BaseMessageDecoder
{
    public FindMyBudsStateDecoder(DeviceMessage message) : base(message)
    {
        IsSearching = Bool();
        IsLeftMuted = Bool();
        IsRightMuted = Bool();
    }

    public bool IsSearching { get; }
    public bool IsLeftMuted { get; }
    public bool IsRightMuted { get; }
}
