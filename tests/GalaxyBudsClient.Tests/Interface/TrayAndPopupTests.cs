/*
 * Tests for the battery popup and the tray: pure checks of popup placement and tray level
 * arithmetic, then headless checks. These check that a tray menu item toggles the simulated
 * touchpad lock, and that the battery popup opens with or without earbuds and lays out its levels
 * in every locale. Tests that connect end by disconnecting, and the popup test resets the compact
 * flag and the locale it changes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class TrayAndPopupTests
{
    /// <summary>
    /// Worked with a working area at (100, 50) of 1000 by 700 and a 200 by 100 popup: left gives x
    /// 116 and top gives y 66, a 16 pixel margin; center x is 100 + (1000 - 200) / 2 = 500; right x
    /// is 100 + 1000 - 200 - 16 = 884; bottom y is 50 + 700 - 100 - 16 = 634.
    /// </summary>
    [Theory]
    [InlineData(PopupPlacement.TopLeft, 116, 66)]
    [InlineData(PopupPlacement.TopCenter, 500, 66)]
    [InlineData(PopupPlacement.TopRight, 884, 66)]
    [InlineData(PopupPlacement.BottomLeft, 116, 634)]
    [InlineData(PopupPlacement.BottomCenter, 500, 634)]
    [InlineData(PopupPlacement.BottomRight, 884, 634)]
    public void Popup_SitsAtItsPlacementInTheWorkingArea(PopupPlacement placement, int x, int y) =>
        Assert.Equal(new PixelPoint(x, y), BatteryPopup.Locate(new PixelRect(100, 50, 1000, 700), new PixelSize(200, 100), placement));

    /// <summary>
    /// With levels 82 and 77, BatteryMin gives 77 and BatteryAvg gives 79, the average 79.5 rounded
    /// down, while Disabled gives no level.
    /// </summary>
    [Theory]
    [InlineData(DynamicTrayIconModes.Disabled, null)]
    [InlineData(DynamicTrayIconModes.BatteryMin, 77)]
    [InlineData(DynamicTrayIconModes.BatteryAvg, 79)]
    public void TrayIcon_ShowsTheLevelOfItsMode(DynamicTrayIconModes mode, int? level) =>
        Assert.Equal(level, TrayManager.Level(mode, 82, 77));

    [AvaloniaFact]
    public async Task TrayMenuItem_DispatchesItsEvent()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var locked = earbuds.TouchpadLocked;
        // The item is found by the label for the current lock state, so the test works whichever
        // state the earbuds start in.
        var item = TrayManager.Instance.BuildMenu().Items.OfType<NativeMenuItem>()
            .Single(i => i.Header == Loc.Resolve(locked ? "tray_unlock_touchpad" : "tray_lock_touchpad"));

        item.Command!.Execute(null);

        await Simulated.Until(() => BluetoothConnection.Instance.Status!.IsTouchpadLocked != locked);
        Assert.NotEqual(locked, earbuds.TouchpadLocked);
        // A freshly built menu shows the opposite label once the state has changed.
        Assert.Contains(TrayManager.Instance.BuildMenu().Items.OfType<NativeMenuItem>(),
            i => i.Header == Loc.Resolve(locked ? "tray_lock_touchpad" : "tray_unlock_touchpad"));
        await BluetoothConnection.Instance.DisconnectAsync();
    }

    [AvaloniaFact]
    public async Task ShowBatteryPopup_OpensThePopup_AlsoWithoutEarbuds()
    {
        await BluetoothConnection.Instance.DisconnectAsync();
        await EventDispatcher.Instance.DispatchAsync(Event.ShowBatteryPopup);

        var popup = Assert.IsType<BatteryPopup>(BatteryPopup.Current);
        Assert.True(popup.IsVisible);
        // Without earbuds the case level shows a dash after the localized label.
        Assert.Equal($"{Loc.Resolve("case")} -", popup.CaseBattery.Text);

        await Simulated.ConnectAsync(Models.Buds2Pro);
        var status = BluetoothConnection.Instance.Status!;
        await Simulated.Pump(() => popup.CaseBattery.Text!.EndsWith($" {status.BatteryCase}%"));

        // The compact popup shows each level whole and apart from the next, in every language.
        Settings.Data.PopupCompact = true;
        foreach (var locale in Enum.GetValues<Locales>())
        {
            Settings.Data.Locale = locale;
            // Showing the popup again and updating its layout re-renders it in the new locale
            // before widths and bounds are measured.
            BatteryPopup.ShowPopup();
            popup.UpdateLayout();
            TextBlock[] levels = [popup.LeftBattery, popup.RightBattery, popup.CaseBattery];
            Assert.All(levels, level => Assert.True(level.TextLayout.Width <= level.Bounds.Width, $"{locale}: {level.Text}"));
            // The left, right and case levels must appear in that order without touching each
            // other.
            Assert.True(levels[0].Bounds.Right < levels[1].Bounds.Left && levels[1].Bounds.Right < levels[2].Bounds.Left, $"{locale}");
        }
        (Settings.Data.PopupCompact, Settings.Data.Locale) = (false, Locales.en);
        popup.Close();
        // Closing the popup clears BatteryPopup.Current.
        Assert.Null(BatteryPopup.Current);
        await BluetoothConnection.Instance.DisconnectAsync();
    }
}
