using GalaxyBudsClient.Platform.Model;

namespace GalaxyBudsClient.Platform.Interfaces;

/// <summary>
/// The program's boundary to the operating system's Bluetooth stack and the earbuds behind it.
/// </summary>
public interface IBluetoothBackend
{
    IReadOnlyList<BluetoothDevice> GetPairedDevices();
    Task ConnectAsync(string macAddress);
    Task DisconnectAsync();
    Task SendAsync(byte[] data);

    event EventHandler? Connected;
    /// <summary>The argument says why the connection ended.</summary>
    event EventHandler<string>? Disconnected;
    event EventHandler<byte[]>? DataReceived;
}
