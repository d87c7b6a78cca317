/*
 * Encoders for requests that are not settings: most are SimpleEncoders with an empty payload or
 * one or two bool bytes, and DeviceNameEncoder builds a str payload.
 */
using System.Text;
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Encoder;

[MessageEncoder(MsgIds.FindMyBuds)]
public class FindMyBudsEncoder(bool start) : SimpleEncoder(MsgIds.FindMyBuds, B(start));

[MessageEncoder(MsgIds.MuteEarbud)]
public class MuteEarbudEncoder(bool leftMuted, bool rightMuted) : SimpleEncoder(MsgIds.MuteEarbud, B(leftMuted), B(rightMuted));

[MessageEncoder(MsgIds.FitTest)]
public class FitTestEncoder(bool start) : SimpleEncoder(MsgIds.FitTest, B(start));

[MessageEncoder(MsgIds.UsageReport)]
public class UsageReportEncoder() : SimpleEncoder(MsgIds.UsageReport);

[MessageEncoder(MsgIds.MeteringReport)]
public class MeteringReportEncoder() : SimpleEncoder(MsgIds.MeteringReport);

/// <summary>
/// With the default false the byte is 0 and only reads the stored data; true sends 1, which clears
/// it.
/// </summary>
[MessageEncoder(MsgIds.SmartThingsFind)]
public class SmartThingsFindEncoder(bool clear = false) : SimpleEncoder(MsgIds.SmartThingsFind, B(clear));

[MessageEncoder(MsgIds.SystemInfo)]
public class SystemInfoEncoder() : SimpleEncoder(MsgIds.SystemInfo);

[MessageEncoder(MsgIds.PairingMode)]
public class PairingModeEncoder() : SimpleEncoder(MsgIds.PairingMode);

/// <summary>
/// Reads the earbuds' name, or sets it when a name is given.
/// </summary>
[MessageEncoder(MsgIds.DeviceName)]
public class DeviceNameEncoder(string? name = null) : BaseMessageEncoder
{
    public override MsgIds Id => MsgIds.DeviceName;

    protected override byte[] Payload
    {
        get
        {
            // Null sends an empty payload, which only reads the name; an empty string instead
            // gives the single byte 0, a set request the earbuds refuse.
            if (name == null)
                return [];
            var bytes = Encoding.UTF8.GetBytes(name);
            // A u8 byte count, then the UTF-8 bytes: "Buds" gives 5 bytes, the count 4 and then
            // the four letters.
            return [(byte)bytes.Length, ..bytes];
        }
    }
}
