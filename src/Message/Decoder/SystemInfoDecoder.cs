/*
 * Decodes the system info message as eleven length-prefixed UTF-8 strings read in a fixed order.
 * That order differs from the declared properties: the Bluetooth address and serial number come
 * before the cradle fields.
 */
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// Versions and identifiers of the earbuds and their case; empty where the model has none.
/// </summary>
[MessageDecoder(MsgIds.SystemInfo)]
public class SystemInfoDecoder : BaseMessageDecoder
{
    public SystemInfoDecoder(DeviceMessage message) : base(message)
    {
        HwVersion = Str();
        SwVersion = Str();
        TouchSwVersion = Str();
        ProtocolVersion = Str();
        BluetoothAddress = Str();
        SerialNumber = Str();
        CradleSwVersion = Str();
        CradleSerialNumber = Str();
        BuildString = Str();
        DeviceSku = Str();
        // Each string may be empty. An empty one still takes its length byte, so the smallest
        // payload is eleven bytes.
        BatteryType = Str();
    }

    public string HwVersion { get; }
    public string SwVersion { get; }
    public string TouchSwVersion { get; }
    public string ProtocolVersion { get; }
    public string BluetoothAddress { get; }
    public string SerialNumber { get; }
    public string CradleSwVersion { get; }
    public string CradleSerialNumber { get; }
    public string BuildString { get; }
    public string DeviceSku { get; }
    public string BatteryType { get; }
}
