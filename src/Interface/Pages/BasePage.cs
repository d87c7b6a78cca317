using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

/// <summary>
/// A page of the main view; NavigationService sets its DataContext to its view model.
/// </summary>
public abstract class BasePage<T> : UserControl where T : BasePageViewModel
{
    public T? ViewModel
    {
        get => DataContext as T;
        set => DataContext = value;
    }
}
