using GalaxyBudsClient.Interface.Services;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Opens the page of the view model type PageType.
/// </summary>
public class NavigationToPageAction : Avalonia.Xaml.Interactivity.Action
{
    public Type? PageType { get; set; }

    public override object? Execute(object? sender, object? parameter)
    {
        if (PageType != null)
            NavigationService.Instance.Navigate(PageType);
        return null;
    }
}
