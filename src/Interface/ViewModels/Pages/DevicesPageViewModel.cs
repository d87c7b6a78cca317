/*
 * Lists and manages the devices in Settings.Data. New opens the device selection dialog; Connect
 * makes a device the last used one and starts a connection; Delete asks through ConfirmDelete,
 * removes the device and, when it was the last used one, clears that setting and disconnects.
 * ConfirmDelete is settable, so another confirmation can replace the dialog.
 */
using System.Windows.Input;
using Avalonia.Controls;
using Keys = GalaxyBudsClient.Generated.I18N.Keys;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The registered devices of Settings.Data: add one, make one the active device, remove one.
/// </summary>
public class DevicesPageViewModel : BasePageViewModel
{
    public override string TitleKey => "devices_header";

    /// <summary>
    /// Fire and forget: the command returns before the dialog closes.
    /// </summary>
    public ICommand DoNewCommand { get; } = new MiniCommand(_ => _ = DeviceSelectionDialog.OpenAsync());
    public ICommand DoConnectCommand { get; }
    public ICommand DoDeleteCommand { get; }

    /// <summary>Asks whether the device should be removed.</summary>
    public Func<Device, Task<bool>> ConfirmDelete { get; set; } = async _ =>
        await new ContentDialog
        {
            Title = Loc.Resolve(Keys.DevicesDelete),
            Content = Loc.Resolve(Keys.DevicesDeleteConfirmation),
            PrimaryButtonText = Loc.Resolve(Keys.DevicesDelete),
            CloseButtonText = Loc.Resolve(Keys.Cancel)
        }.ShowAsync(TopLevel.GetTopLevel(MainView.Instance)) == ContentDialogResult.Primary;

    public DevicesPageViewModel()
    {
        // The parameter is cast directly, so anything but a Device throws InvalidCastException.
        DoConnectCommand = new MiniCommand(p => _ = ConnectAsync((Device)p));
        DoDeleteCommand = new MiniCommand(p => _ = DeleteAsync((Device)p));
    }

    public Task ConnectAsync(Device device)
    {
        // Written before ConnectAsync, which takes no device; the same order is kept in
        // DeviceSelectionDialogViewModel.Register.
        Settings.Data.LastDeviceMac = device.MacAddress;
        return BluetoothConnection.Instance.ConnectAsync();
    }

    public async Task DeleteAsync(Device device)
    {
        if (!await ConfirmDelete(device))
            return;
        Settings.Data.Devices.Remove(device);
        // Removing a device that is not the last used one leaves the connection alone.
        if (device.MacAddress != Settings.Data.LastDeviceMac)
            return;
        Settings.Data.LastDeviceMac = string.Empty;
        await BluetoothConnection.Instance.DisconnectAsync();
    }
}
