namespace GalaxyBudsClient.Platform.Model;

/// <summary>
/// A paired Bluetooth device as the backend lists it.
/// </summary>
public record BluetoothDevice(string Name, string Address);
