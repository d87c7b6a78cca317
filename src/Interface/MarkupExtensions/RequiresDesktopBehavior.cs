using Avalonia.Controls;
using Avalonia.Xaml.Interactivity;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Shows its element only on a desktop system, or with Not only elsewhere.
/// </summary>
public class RequiresDesktopBehavior : Behavior<Control>
{
    public bool Not { get; set; }

    protected override void OnAttached()
    {
        var desktop = PlatformUtils.Platform != PlatformUtils.Platforms.Other;
        AssociatedObject!.IsVisible = desktop != Not;
    }
}
