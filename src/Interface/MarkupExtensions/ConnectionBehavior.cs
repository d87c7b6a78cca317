using Avalonia.Controls;
using Avalonia.Xaml.Interactivity;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// A behavior that updates its element on each connection change. It listens only while the element
/// is shown, so that a page that was left is not held by the connection.
/// </summary>
public abstract class ConnectionBehavior : Behavior<Control>
{
    protected override void OnAttached()
    {
        AssociatedObject!.AttachedToVisualTree += OnShown;
        AssociatedObject.DetachedFromVisualTree += OnHidden;
        Update(AssociatedObject);
    }

    protected override void OnDetaching()
    {
        AssociatedObject!.AttachedToVisualTree -= OnShown;
        AssociatedObject.DetachedFromVisualTree -= OnHidden;
        OnHidden(null, EventArgs.Empty);
    }

    protected abstract void Update(Control control);

    private void OnShown(object? sender, EventArgs e)
    {
        BluetoothConnection.Instance.Connected += OnConnectionChanged;
        BluetoothConnection.Instance.Disconnected += OnConnectionChanged;
        OnConnectionChanged(null, null);
    }

    private void OnHidden(object? sender, EventArgs e)
    {
        BluetoothConnection.Instance.Connected -= OnConnectionChanged;
        BluetoothConnection.Instance.Disconnected -= OnConnectionChanged;
    }

    private void OnConnectionChanged(object? sender, object? e) => Dispatcher.Post(() =>
    {
        if (AssociatedObject is { } control)
            Update(control);
    });
}
