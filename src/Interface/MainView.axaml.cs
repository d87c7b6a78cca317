using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Navigation;
using GalaxyBudsClient.Interface.MarkupExtensions;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Model.Config;

namespace GalaxyBudsClient.Interface;

/// <summary>
/// The navigation pane (Home, Settings) around the frame that shows the pages, with a back button.
/// </summary>
public partial class MainView : UserControl
{
    public static MainView? Instance { get; private set; }

    public MainView()
    {
        Instance = this;
        InitializeComponent();
        // Without the sidebar the pane still opens from its button, so Settings stays reachable.
        NavView.Bind(FANavigationView.PaneDisplayModeProperty, new Binding(nameof(SettingsData.ShowSidebar))
        {
            Source = Settings.Data,
            Converter = new FuncValueConverter<bool, FANavigationViewPaneDisplayMode>(show =>
                show ? FANavigationViewPaneDisplayMode.Left : FANavigationViewPaneDisplayMode.LeftMinimal)
        });
        PageFrame.Navigated += OnNavigated;
        NavigationService.Instance.Frame = PageFrame;
        NavigationService.Instance.Navigate(typeof(HomePageViewModel));
    }

    private void OnNavigated(object? sender, FANavigationEventArgs e)
    {
        if (e.Content is not Control { DataContext: BasePageViewModel viewModel })
            return;
        NavView.Bind(HeaderedContentControl.HeaderProperty, TranslateExtension.Bind(viewModel.TitleKey));
        // A page opened from Home or Settings keeps that item selected.
        if (new[] { HomeItem, SettingsItem }.FirstOrDefault(item => $"{item.Tag}PageViewModel" == viewModel.GetType().Name) is { } item)
            NavView.SelectedItem = item;
    }

    private void OnItemInvoked(object? sender, FANavigationViewItemInvokedEventArgs e) =>
        NavigationService.Instance.Navigate(e.InvokedItemContainer?.Tag as string);

    private void OnBackRequested(object? sender, FANavigationViewBackRequestedEventArgs e)
    {
        if (PageFrame.CanGoBack)
            PageFrame.GoBack();
    }
}
