using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;

namespace GalaxyBudsClient.Generated.Decoders;

/// <summary>
/// Maps a received message to the decoder whose [MessageDecoder] names its id, through one switch
/// arm per decoder, so no reflection is needed at run time. A new decoder needs its arm here.
/// </summary>
internal static class MessageDecoderFactory
{
    /// <summary>
    /// Null for an id without a decoder: unknown ids, ids the program only sends, and VoiceWakeUp,
    /// whose id alone is the news. Throws InvalidPacketException for a payload that is too short.
    /// </summary>
    public static BaseMessageDecoder? CreateDecoder(DeviceMessage message)
    {
        return message.Id switch
        {
            MsgIds.StatusUpdated => new StatusUpdateDecoder(message),
            MsgIds.FindMyBudsState => new FindMyBudsStateDecoder(message),
            MsgIds.FitTestResult => new FitTestDecoder(message),
            MsgIds.UsageReport => new Usage2ReportDecoder(message),
            MsgIds.MeteringReport => new MeteringReportDecoder(message),
            MsgIds.SmartThingsFind => new SmartThingsFindDecoder(message),
            MsgIds.SystemInfo => new SystemInfoDecoder(message),
            MsgIds.DeviceName => new DeviceNameDecoder(message),
            MsgIds.TouchAction => new TouchActionDecoder(message),
            MsgIds.FirmwareData => new FirmwareDataRequestDecoder(message),
            MsgIds.FirmwareProgress => new FirmwareProgressDecoder(message),
            MsgIds.FirmwareResult => new FirmwareResultDecoder(message),
            _ => null
        };
    }
}
