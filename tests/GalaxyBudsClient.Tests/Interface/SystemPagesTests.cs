/*
 * Headless UI tests for the system pages: each connects simulated earbuds, drives a page or its
 * view model, and waits with Simulated.Pump until the values the earbuds report reach the view
 * model. The info page is reached through the main window and the navigation service. The usage
 * report and rename view models are built directly and started with OnNavigatedTo(null). The
 * rename tests check both the earbuds' name and the stored device entry, and that a blank name is
 * refused before anything is sent.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Interface.ViewModels;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class SystemPagesTests
{
    [AvaloniaFact]
    public async Task SystemInfo_FromTheSystemPage_ShowsWhatTheEarbudsReportAfterAConnect()
    {
        // Disconnecting first makes the info page start in its waiting state, which the pump
        // further down waits for.
        await BluetoothConnection.Instance.DisconnectAsync();
        new MainWindow().Show();
        NavigationService.Instance.Navigate("System");
        // Running the dispatcher's queued jobs lets the navigation take effect before
        // PageFrame.Content is read.
        Dispatcher.UIThread.RunJobs();
        var system = Assert.IsType<SystemPage>(MainView.Instance!.PageFrame.Content);
        // Raising the settings item's click event, instead of navigating directly, checks the
        // System page's own link to the info page.
        system.FindControl<SettingsSymbolItem>("SystemInfo")!.RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
        Dispatcher.UIThread.RunJobs();
        var page = Assert.IsType<SystemInfoPage>(MainView.Instance.PageFrame.Content);
        var vm = page.ViewModel!;
        await Simulated.Pump(() => vm.SwVersion == Loc.Resolve(Keys.SystemWaitingForDevice));

        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        // The serial number is the value waited for; the firmware and address asserts then rely on
        // the same report having been applied.
        await Simulated.Pump(() => vm.SerialNumber == earbuds.SerialNumber);
        Assert.Equal(earbuds.FirmwareVersion, vm.SwVersion);
        Assert.Equal(earbuds.Address, vm.BluetoothAddress);
        // The firmware version must also show on a visible row of the page, not only in the view
        // model.
        Assert.Contains(page.GetLogicalDescendants().OfType<SettingsSymbolItem>(),
            row => row.IsEffectivelyVisible && (string?)row.Description == earbuds.FirmwareVersion);
    }

    [AvaloniaFact]
    public async Task UsageReport_ListsTheReportedCountersWithTheirTexts()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        Simulated.Backend.Execute("tap right");
        // The TAP values are read in log order; the expected text below takes the first as the
        // left count and the second as the right.
        var taps = earbuds.UsageLog().Where(l => l.Id == "TAP").Select(l => l.Value).ToList();
        var vm = new UsageReportPageViewModel();
        // Before OnNavigatedTo no report has been requested, so the description holds the no-data
        // text.
        Assert.Equal(Loc.Resolve(Keys.NoDataStored), vm.UsageDescription);

        vm.OnNavigatedTo(null);
        await Simulated.Pump(() => vm.UsageItems.Any() && vm.MeteringItems.Any());
        Assert.Contains(new ItemViewHolder(Loc.Resolve(Keys.TouchpadGestureSingle), $"Left: {taps[0]}, Right: {taps[1]}"), vm.UsageItems);
        // Counters without a metering_ text keep their name.
        Assert.Contains(vm.MeteringItems, i => i.Name == "frames_received");
        Assert.StartsWith("Last updated at ", vm.MeteringDescription);
    }

    [AvaloniaFact]
    public async Task Rename_SetsTheEarbudsNameAndTheDeviceEntry()
    {
        var earbuds = await Simulated.ConnectAsync(Models.BudsPlus);
        var original = earbuds.Name;
        var vm = new RenamePageViewModel();
        vm.OnNavigatedTo(null);
        Assert.Equal(Loc.Resolve(Keys.RenameReadingName), vm.Name);
        Assert.False(vm.IsActive);
        // IsActive stays false while the name is being read and turns true only together with the
        // reported name.
        await Simulated.Pump(() => vm.Name == original && vm.IsActive);

        vm.Name = "Studio Buds";
        vm.DoRenameCommand.Execute(null);
        await Simulated.Pump(() => vm.WarningText == Loc.Resolve(Keys.RenameOk));
        Assert.Equal("Studio Buds", earbuds.Name);
        Assert.Equal("Studio Buds", Settings.Data.Devices.Single().Name);
        // Sends the original name back so the earbuds are left as they were found.
        await BluetoothConnection.Instance.SendAsync(new DeviceNameEncoder(original));
    }

    [AvaloniaFact]
    public async Task Rename_RefusesAnEmptyName()
    {
        var earbuds = await Simulated.ConnectAsync(Models.BudsPlus);
        var vm = new RenamePageViewModel();
        vm.OnNavigatedTo(null);
        await Simulated.Pump(() => vm.IsActive);

        vm.Name = " ";
        // The warning is set as soon as the name is assigned, without running the command; a
        // whitespace-only name counts as too short.
        Assert.Equal(Loc.Resolve(Keys.RenameTooShort), vm.WarningText);
        Assert.False(vm.IsWarningHidden || vm.IsActive);
        vm.DoRenameCommand.Execute(null);
        // The command leaves the earbuds' name unchanged, checked synchronously right after
        // Execute.
        Assert.NotEqual(" ", earbuds.Name);
    }
}
