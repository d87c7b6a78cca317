using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The view model of a page: NavigationService makes it once and calls the hooks as its page is
/// shown and left.
/// </summary>
public abstract class BasePageViewModel : ReactiveObject
{
    /// <summary>
    /// Localization key of the title shown above the page.
    /// </summary>
    public abstract string TitleKey { get; }

    public virtual void OnNavigatedTo(object? parameter) { }

    public virtual void OnNavigatedFrom() { }
}
