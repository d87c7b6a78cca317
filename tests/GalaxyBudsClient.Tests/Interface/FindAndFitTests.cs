/*
 * Drives the find and fit test pages of a headless MainWindow as a user would, with the simulated
 * Buds2 Pro connected, and checks the effects on the earbuds and back on the controls. Open shows
 * a new window, connects and navigates by page name; OpenDialog looks for a visible dialog in that
 * same window. Each test ends by disconnecting, and the paid flag is reset in a finally block.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using BudsSimulator;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;
using Store;

namespace GalaxyBudsClient.Tests.Interface;

public class FindAndFitTests
{
    [AvaloniaFact]
    public async Task FindPage_StartMuteAndStop_ReachTheEarbuds()
    {
        var page = await Open<FindMyBudsPage>("FindMyBuds");
        var earbuds = Simulated.Backend.ConnectedDevice!;
        var unit = page.GetLogicalDescendants().OfType<EarbudControlUnit>().Single();
        // The first mute button acts on the left earbud, as the check after toggling it shows.
        var mutes = page.GetLogicalDescendants().OfType<MuteToggleButton>().ToList();
        Assert.Equal(Loc.Resolve("fmg_warning_both"), unit.WarningText);

        // Checking the unit starts the search; the mute buttons show only while it runs, so the
        // test waits for both.
        unit.IsChecked = true;
        await Simulated.Pump(() => earbuds.Searching && mutes[0].IsVisible);
        mutes[0].IsChecked = true;
        await Simulated.Pump(() => earbuds is { MutedLeft: true, MutedRight: false });
        unit.IsChecked = false;
        await Simulated.Pump(() => !earbuds.Searching);

        // The earbuds end the search themselves when an earbud is worn again.
        Simulated.Backend.Execute("out left");
        await Simulated.Pump(() => unit.WarningText == Loc.Resolve("fmg_warning_right"));
        unit.IsChecked = true;
        await Simulated.Pump(() => earbuds.Searching);
        // Wearing the left earbud again ends the search on the earbuds, and the page unchecks the
        // unit and hides the mute button on its own.
        Simulated.Backend.Execute("in left");
        await Simulated.Pump(() => !unit.IsChecked && !mutes[0].IsVisible);
        await BluetoothConnection.Instance.DisconnectAsync();
    }

    [AvaloniaFact]
    public async Task ManageData_IsRefusedWhileUnpaid_AndWhenPaidShowsAndClearsTheData()
    {
        var page = await Open<FindMyBudsPage>("FindMyBuds");
        var earbuds = Simulated.Backend.ConnectedDevice!;
        (earbuds.FmmLinked, earbuds.FmmIv, earbuds.FmmSecretKey, earbuds.FmmToken, earbuds.FmmRegion) = (true, "iv", "key", "token", "EU");
        var frame = MainView.Instance!.PageFrame;
        var manage = page.GetLogicalDescendants().OfType<SettingsSymbolItem>().First(i => i.Symbol == FluentIcons.Common.Symbol.DataUsage);

        // While unpaid, the click shows a not_available dialog and the frame keeps the find page;
        // the dialog is hidden and awaited gone before the paid run.
        manage.RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
        await Simulated.Pump(() => OpenDialog() is { } d && (string?)d.Title == Loc.Resolve("not_available"));
        OpenDialog()!.Hide();
        await Simulated.Pump(() => OpenDialog() == null);
        Assert.Same(page, frame.Content);

        // The setter is internal; the finally block turns it off again so later tests see the
        // store unpaid.
        FullVersionStore.IsPaid = true;
        try
        {
            manage.RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
            // Navigation happens at once on the click, but the values come from the earbuds later,
            // hence the wait.
            var viewModel = Assert.IsType<FmmConfigPage>(frame.Content).ViewModel!;
            await Simulated.Pump(() => viewModel is { IsLinked: true, Iv: "iv", SecretKey: "key", Token: "token", Region: "EU" });

            // Clearing empties every field and unlinks the earbuds before the success dialog
            // shows.
            viewModel.DoDataClear.Execute(null);
            await Simulated.Pump(() => viewModel is { IsLinked: false, Iv: "", SecretKey: "", Token: "", Region: "" } && !earbuds.FmmLinked);
            await Simulated.Pump(() => (string?)OpenDialog()?.Title == Loc.Resolve("smart_things_find_write_ok"));
            OpenDialog()!.Hide();
        }
        finally
        {
            FullVersionStore.IsPaid = false;
        }
        await BluetoothConnection.Instance.DisconnectAsync();
    }

    [AvaloniaFact]
    public async Task FitTest_GivesBothSidesResults()
    {
        // Keeps the simulated fit test short; the value is static and stays set for the rest of
        // the run.
        SimulatedEarbuds.FitTestDuration = TimeSpan.FromMilliseconds(100);
        var system = await Open<SystemPage>("System");
        // With the right earbud out before the start, the results differ: left good, right fail.
        Simulated.Backend.Execute("out right");
        system.FindControl<SettingsSymbolItem>("FitTest")!.RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
        var page = Assert.IsType<FitTestPage>(MainView.Instance!.PageFrame.Content);
        var unit = page.GetLogicalDescendants().OfType<EarbudControlUnit>().Single();
        await Simulated.Pump(() => unit.WarningText == Loc.Resolve("gft_warning"));

        unit.IsChecked = true;
        // The unit unchecks itself once the fit test has ended.
        await Simulated.Pump(() => !unit.IsChecked);
        Assert.Equal(Loc.Resolve("gft_good"), page.ViewModel!.LeftStatus);
        Assert.Equal(Loc.Resolve("gft_fail"), page.ViewModel.RightStatus);
        Simulated.Backend.Execute("in right");
        await Simulated.Pump(() => unit.WarningText == null);
        await BluetoothConnection.Instance.DisconnectAsync();
    }

    private static Window? _window;

    /// <summary>
    /// Shows the window before connecting, and RunJobs lets the navigation finish so the frame
    /// already holds the page.
    /// </summary>
    private static async Task<T> Open<T>(string name) where T : Control
    {
        (_window = new MainWindow()).Show();
        await Simulated.ConnectAsync(Models.Buds2Pro);
        NavigationService.Instance.Navigate(name);
        Dispatcher.UIThread.RunJobs();
        return Assert.IsType<T>(MainView.Instance!.PageFrame.Content);
    }

    /// <summary>
    /// Null when no dialog in the window from the latest Open is visible.
    /// </summary>
    private static FAContentDialog? OpenDialog() =>
        _window!.GetVisualDescendants().OfType<FAContentDialog>().FirstOrDefault(d => d.IsVisible);
}
