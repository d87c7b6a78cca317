/*
 * Code-behind for the settings page. It hooks two controls: the developer-options expander opens a
 * dialog, and turning off the tray-icon switch also turns off autostart in the view model. The
 * manage-devices handler moves to the devices page.
 */
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Interface.ViewModels.Pages;
namespace GalaxyBudsClient.Interface.Pages;

public partial class SettingsPage : BasePage<SettingsPageViewModel>
{

    public SettingsPage()
    {
        InitializeComponent();

        // Handlers are attached after InitializeComponent, because the named controls exist only
        // from then on.
        DevSettings.AddHandler(
            SettingsExpander.ClickEvent,
            OnDevSettingsClicked
        );

        TrayIcon.AddHandler(
            Controls.SettingsSwitchItem.IsCheckedChangedEvent,
            OnIsTrayIconEnabledChanged
        );
    }

    private void OnIsTrayIconEnabledChanged(object? sender, RoutedEventArgs e)
    {
        // The "is false" pattern skips a null IsChecked, and turning the switch on leaves
        // autostart unchanged.
        if (TrayIcon.IsChecked is false)
        {
            if (ViewModel?.IsAutoStartEnabled ?? false)
            {
                ViewModel.IsAutoStartEnabled = false;
            }
        }
    }

    private async void OnDevSettingsClicked(object? sender, RoutedEventArgs e)
    {
        await new DeveloperOptionsDialog().ShowAsync();
    }

    public void OnManageDevicesClicked(object? sender, RoutedEventArgs e)
    {
        NavigationService.Instance.Navigate(typeof(DevicesPageViewModel));
    }
}
