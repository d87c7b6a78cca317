using Avalonia.Controls;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Hides its element while the connected earbuds' model lacks Feature.
/// </summary>
public class RequiresFeatureBehavior : ConnectionBehavior
{
    public Features Feature { get; set; }

    protected override void Update(Control control)
    {
        var connection = BluetoothConnection.Instance;
        control.IsVisible = !connection.IsConnected || connection.Supports(Feature);
    }
}
