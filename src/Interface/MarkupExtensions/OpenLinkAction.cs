using Avalonia;
using Avalonia.Controls;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Opens TargetUri in the desktop's browser.
/// </summary>
public class OpenLinkAction : Avalonia.Xaml.Interactivity.Action
{
    public string TargetUri { get; set; } = string.Empty;

    public override object? Execute(object? sender, object? parameter)
    {
        _ = TopLevel.GetTopLevel(sender as Visual)?.Launcher.LaunchUriAsync(new Uri(TargetUri));
        return null;
    }
}
