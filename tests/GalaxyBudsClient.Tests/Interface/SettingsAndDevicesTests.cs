/*
 * Tests the settings page, the developer options' saved data, and the device selection and devices
 * pages. Settings page tests run through OnSettingsPage, which hosts a new page in its own window
 * and then forces a collection; the others use the simulator backend and
 * BluetoothConnection.Instance directly. Values of Settings.Data and of the environment changed by
 * a test are put back in finally blocks.
 */
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Styling;
using Avalonia.Threading;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Interface.ViewModels.Dialogs;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class SettingsAndDevicesTests
{
    /// <summary>
    /// Runs test on a Settings page in a window, then closes it and has the page collected: its bindings to
    /// Settings.Data must not outlive the test, as other tests change Settings.Data on their own thread. (A page
    /// in MainView would stay: FluentAvalonia's navigation view is never collected.)
    /// </summary>
    private static void OnSettingsPage(Action<SettingsPage> test)
    {
        InWindow(() => new SettingsPage { DataContext = new SettingsPageViewModel() }, page => test((SettingsPage)page));
        InWindow(() => new Border(), _ => { }); // Avalonia holds on to the last window shown until another one is
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Without inlining, the window and page live only in this method's frame, so once it returns
    /// no local in OnSettingsPage still refers to them when GC.Collect runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void InWindow(Func<Control> content, Action<Control> test)
    {
        var window = new Window { Content = content() };
        window.Show();
        try
        {
            test((Control)window.Content!);
        }
        finally
        {
            window.Close();
            // Runs the work queued by closing before the next window is shown or the collection
            // starts.
            Dispatcher.UIThread.RunJobs();
        }
    }

    [AvaloniaFact]
    public void ThemeAndLanguage_ChosenOnTheSettingsPage_ReachTheApplication() => OnSettingsPage(page =>
    {
        try
        {
            // RunJobs lets the theme change go through the dispatcher before the application's
            // theme is read.
            page.AppTheme.SelectedValue = Themes.Light;
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeVariant.Light, Application.Current!.ActualThemeVariant);

            page.AppLanguage.SelectedValue = Locales.de;
            // Compared with the generated German dictionary rather than fixed text, so the check
            // holds whatever the translation says.
            Assert.Equal(LocalizationDictionaries.de["settings_header"], Loc.Resolve(page.ViewModel!.TitleKey));
        }
        finally
        {
            Settings.Data.Theme = Themes.Dark;
            Settings.Data.Locale = Locales.en;
        }
    });

    [AvaloniaFact]
    public void AutoStartEntry_IsWrittenAndRemoved_AlsoWhenTheTrayIsTurnedOff() => OnSettingsPage(page =>
    {
        var config = Directory.CreateTempSubdirectory().FullName;
        // The autostart entry goes under XDG_CONFIG_HOME, so pointing it at a temporary folder
        // keeps the test out of the real configuration folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        try
        {
            var entry = Path.Combine(config, "autostart", "galaxybudsclient.desktop");
            page.ViewModel!.IsAutoStartEnabled = true;
            Assert.Contains($"Exec=\"{Environment.ProcessPath}\"", File.ReadAllText(entry));
            page.ViewModel.IsAutoStartEnabled = false;
            Assert.False(File.Exists(entry));

            // Turning the tray off must also remove the entry and clear the auto start flag.
            page.ViewModel.IsAutoStartEnabled = true;
            page.TrayIcon.IsChecked = false;
            Assert.False(File.Exists(entry) || page.ViewModel.IsAutoStartEnabled);
        }
        finally
        {
            // MinimizeToTray is turned back on because the test switched the tray off.
            Settings.Data.MinimizeToTray = true;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(config, true);
        }
    });

    [Fact]
    public async Task DeveloperOptions_SaveTheBytesReceivedInThisRun()
    {
        List<byte> delivered = [];
        EventHandler<byte[]> record = (_, data) => delivered.AddRange(data);
        // Records every byte the backend delivers during one connect and disconnect; the handler
        // is removed before the comparison so later traffic is not added.
        Simulated.Backend.DataReceived += record;
        await Simulated.ConnectAsync(Models.BudsPlus);
        await BluetoothConnection.Instance.DisconnectAsync();
        await Simulated.Until(() => !BluetoothConnection.Instance.IsConnected);
        Simulated.Backend.DataReceived -= record;

        using var file = new MemoryStream();
        DeveloperOptionsDialog.SaveTo(file);
        Assert.NotEmpty(delivered);
        // The saved data must end with the bytes of this run, after whatever earlier tests
        // received; NotEmpty keeps an empty record from passing, as TakeLast(0) would be empty
        // too.
        Assert.Equal(delivered, file.ToArray().TakeLast(delivered.Count));
    }

    [Fact]
    public async Task Devices_AddedThroughTheSelection_AreConnected_SwitchedAndDeletedWithConfirmation()
    {
        var connection = BluetoothConnection.Instance;
        await connection.DisconnectAsync();
        Settings.Data.Devices.Clear();

        var selection = new DeviceSelectionDialogViewModel();
        Assert.Equal(new[] { Models.Buds2Pro, Models.BudsPlus }, selection.Devices.Select(d => d.Model));
        selection.SelectedDevice = new PairedDevice(new BluetoothDevice("Headset", "00:11:22:33:44:55"), Models.NULL);
        // A device of Models.NULL is refused with an error and nothing is stored.
        Assert.False(selection.Register());
        Assert.Equal(Loc.Resolve("devsel_invalid_selection"), selection.Error);
        Assert.Empty(Settings.Data.Devices);

        foreach (var model in new[] { Models.Buds2Pro, Models.BudsPlus })
        {
            selection.SelectedDevice = selection.Devices.Single(d => d.Model == model);
            Assert.True(selection.Register());
            // Registering a device connects to it; the wait ends when the status reports that
            // model.
            await Simulated.Until(() => connection.Status?.Model == model);
        }
        Assert.Equal(selection.Devices.Select(d => d.Device.Address), Settings.Data.Devices.Select(d => d.MacAddress));

        var devices = new DevicesPageViewModel();
        var buds2Pro = Settings.Data.Devices[0];
        // Connecting the first registered device switches the connection back from
        // Models.BudsPlus.
        devices.DoConnectCommand.Execute(buds2Pro);
        await Simulated.Until(() => connection.Status?.Model == Models.Buds2Pro);

        Device? asked = null;
        devices.ConfirmDelete = device =>
        {
            asked = device;
            // The test replaces the delete prompt; answering false must keep the device, and the
            // prompt must receive that exact instance.
            return Task.FromResult(false);
        };
        await devices.DeleteAsync(buds2Pro);
        Assert.Same(buds2Pro, asked);
        Assert.Contains(buds2Pro, Settings.Data.Devices);

        devices.ConfirmDelete = _ => Task.FromResult(true);
        await devices.DeleteAsync(buds2Pro);
        Assert.DoesNotContain(buds2Pro, Settings.Data.Devices);
        // Deleting the connected device also ends the connection.
        await Simulated.Until(() => !connection.IsConnected);
    }
}
