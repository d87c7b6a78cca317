using Avalonia.Controls;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// For the content of a page that only works with earbuds connected: disabled and hidden without.
/// </summary>
public class RequiresConnectedDeviceBehavior : ConnectionBehavior
{
    protected override void Update(Control control) =>
        control.IsEnabled = control.IsVisible = BluetoothConnection.Instance.IsConnected;
}
