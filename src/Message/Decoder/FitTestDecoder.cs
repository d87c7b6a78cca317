/*
 * Decodes a fit test result: one byte per earbud, left then right, each cast to Result.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// How well each earbud seals the ear canal.
/// </summary>
[MessageDecoder(MsgIds.FitTestResult)]
public class FitTestDecoder : BaseMessageDecoder
{
    /// <summary>
    /// Byte 0 is Bad, 1 is Good and 2 is TestFailed, by declaration order. Each member carries its
    /// localised text key.
    /// </summary>
    [CompiledEnum]
    public enum Result
    {
        [LocalizableDescription("gft_bad")]
        Bad,
        [LocalizableDescription("gft_good")]
        Good,
        [LocalizableDescription("gft_fail")]
        TestFailed
    }

    public FitTestDecoder(DeviceMessage message) : base(message)
    {
        Left = (Result)U8();
        Right = (Result)U8();
    }

    public Result Left { get; }
    public Result Right { get; }
}
