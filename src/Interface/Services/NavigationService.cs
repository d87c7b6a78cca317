using Avalonia.Controls;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Navigation;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Services;

/// <summary>
/// Shows pages in MainView's frame. A view model finds its page by name: ViewModels.Pages.XPageViewModel
/// belongs to Pages.XPage. Each view model is made once and kept, so a page shows its state again
/// when it is opened again.
/// </summary>
public class NavigationService : IFANavigationPageFactory
{
    public static NavigationService Instance { get; } = new();

    private readonly Dictionary<Type, BasePageViewModel> _viewModels = [];
    private FAFrame? _frame;
    private BasePageViewModel? _current;

    public FAFrame? Frame
    {
        get => _frame;
        set
        {
            if (_frame != null)
                _frame.Navigated -= OnNavigated;
            _current?.OnNavigatedFrom();
            _current = null;
            _frame = value;
            if (_frame == null)
                return;
            _frame.NavigationPageFactory = this;
            _frame.Navigated += OnNavigated;
        }
    }

    /// <summary>
    /// Navigates by key: the x:Name of a HomePage item or the Tag of a navigation pane item.
    /// "NoiseControl" opens the page of NoiseControlPageViewModel.
    /// </summary>
    public void Navigate(string? name)
    {
        var viewModelType = typeof(NavigationService).Assembly
            .GetType($"{typeof(BasePageViewModel).Namespace}.{name}PageViewModel");
        if (viewModelType == null)
            Console.Error.WriteLine($"Navigation: no page for '{name}'");
        else
            Navigate(viewModelType, null);
    }

    public void Navigate(Type viewModelType, object? parameter = null)
    {
        if (_frame == null || PageTypeOf(viewModelType) == null)
            Console.Error.WriteLine($"Navigation: cannot show {viewModelType.Name}");
        else if (_current?.GetType() != viewModelType || parameter != null)
            _frame.Navigate(viewModelType, parameter);
    }

    public Control GetPage(Type srcType)
    {
        if (!_viewModels.TryGetValue(srcType, out var viewModel))
            _viewModels[srcType] = viewModel = (BasePageViewModel)Activator.CreateInstance(srcType)!;
        var page = (Control)Activator.CreateInstance(PageTypeOf(srcType)!)!;
        page.DataContext = viewModel;
        return page;
    }

    public Control GetPageFromObject(object target) => GetPage(target.GetType());

    private static Type? PageTypeOf(Type viewModelType) => viewModelType.Assembly.GetType(
        viewModelType.FullName!.Replace(".ViewModels.Pages.", ".Pages.").Replace("PageViewModel", "Page"));

    private void OnNavigated(object? sender, FANavigationEventArgs e)
    {
        _current?.OnNavigatedFrom();
        _current = (e.Content as Control)?.DataContext as BasePageViewModel;
        _current?.OnNavigatedTo(e.Parameter);
    }
}
