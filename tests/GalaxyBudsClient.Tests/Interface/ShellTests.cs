/*
 * Tests the main window shell: the home page's earbud status, home items opening their pages,
 * texts following a language change, and the behaviors that show or enable controls by connection
 * and model. Each UI test shows a new MainWindow and reads pages from MainView.Instance's
 * PageFrame.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.Xaml.Interactivity;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.MarkupExtensions;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class ShellTests
{
    [AvaloniaFact]
    public async Task MainView_OpensOnHome_ShowingTheEarbudsStatus()
    {
        new MainWindow().Show();
        var home = Assert.IsType<HomePage>(MainView.Instance!.PageFrame.Content);
        var unit = home.GetLogicalDescendants().OfType<EarbudStatusUnit>().Single();

        await Simulated.ConnectAsync(Models.Buds2Pro);

        var status = BluetoothConnection.Instance.Status!;
        // Waits for the left battery first since the status reaches the view asynchronously; the
        // other texts are then checked as they stand, each ending in a space, the value and a
        // percent sign.
        await Simulated.Pump(() => unit.LeftBattery.Text!.EndsWith($" {status.BatteryL}%"));
        Assert.EndsWith($" {status.BatteryR}%", unit.RightBattery.Text);
        Assert.EndsWith($" {status.BatteryCase}%", unit.CaseBattery.Text);
        Assert.Equal(status.PlacementL.GetLocalizedDescription(), unit.LeftPlacement.Text);
        Assert.Equal(status.PlacementR.GetLocalizedDescription(), unit.RightPlacement.Text);
        await BluetoothConnection.Instance.DisconnectAsync();
    }

    [AvaloniaFact]
    public void HomeItems_OpenTheirPages_WhereThePageExists()
    {
        new MainWindow().Show();
        var frame = MainView.Instance!.PageFrame;
        string[] names = ["NoiseControl", "Equalizer", "FindMyBuds", "Touchpad", "Advanced", "System"];
        var reached = 0;
        foreach (var name in names)
        {
            var home = Assert.IsType<HomePage>(frame.Content);
            home.FindControl<SettingsSymbolItem>(name)!.RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
            Dispatcher.UIThread.RunJobs();

            // The page type is looked up by convention in the HomePage namespace, for example
            // System gives SystemPage with a SystemPageViewModel; a name without such a type must
            // leave home in the frame.
            var pageType = typeof(HomePage).Assembly.GetType($"{typeof(HomePage).Namespace}.{name}Page");
            if (pageType == null)
            {
                Assert.Same(home, frame.Content);
                continue;
            }
            Assert.IsType(pageType, frame.Content);
            Assert.Equal(pageType.Name + "ViewModel", ((Control)frame.Content!).DataContext!.GetType().Name);
            reached++;
            // Going back puts home in the frame again for the next item.
            frame.GoBack();
            Dispatcher.UIThread.RunJobs();
        }
        // At least three pages must open, so the test cannot pass with every item unhandled.
        Assert.True(reached >= 3);
    }

    [AvaloniaFact]
    public void Texts_FollowALanguageChange()
    {
        new MainWindow().Show();
        var item = ((HomePage)MainView.Instance!.PageFrame.Content!).FindControl<SettingsSymbolItem>("Touchpad")!;
        var english = Loc.Resolve("mainpage_touchpad");
        Assert.Equal(english, item.Content);
        try
        {
            // The same item changes text without the page being rebuilt: it no longer matches
            // English and matches Loc.Resolve in the new language.
            Settings.Data.Locale = Locales.de;
            Assert.NotEqual(english, item.Content);
            Assert.Equal(Loc.Resolve("mainpage_touchpad"), item.Content);
        }
        finally
        {
            Settings.Data.Locale = Locales.en;
        }
    }

    [AvaloniaFact]
    public async Task RequiresBehaviors_FollowTheConnectionAndTheModel()
    {
        var connection = BluetoothConnection.Instance;
        await connection.DisconnectAsync();
        var content = WithBehavior(new RequiresConnectedDeviceBehavior());
        var anc = WithBehavior(new RequiresFeatureBehavior { Feature = Features.Anc });
        var ambient = WithBehavior(new RequiresFeatureBehavior { Feature = Features.AmbientSound });
        new Window { Content = new StackPanel { Children = { content, anc, ambient } } }.Show();
        // Disconnected, the connection behavior hides and disables its control, while the feature
        // behaviors leave theirs visible.
        Assert.False(content.IsVisible || content.IsEnabled);
        Assert.True(anc.IsVisible && ambient.IsVisible);

        // These earbuds have ambient sound and no ANC.
        await Simulated.ConnectAsync(Models.BudsPlus);
        // Connected, the first control shows and is enabled, and the ANC one hides.
        await Simulated.Pump(() => content.IsVisible && !anc.IsVisible);
        Assert.True(content.IsEnabled && ambient.IsVisible);

        await connection.DisconnectAsync();
        // Disconnecting brings back the state from before the connection.
        await Simulated.Pump(() => !content.IsVisible && anc.IsVisible);
        Assert.False(content.IsEnabled);
    }

    private static Control WithBehavior(IBehavior behavior)
    {
        // A plain Border carries the behavior, attached through Interaction.
        var control = new Border();
        Interaction.GetBehaviors(control).Add(behavior);
        return control;
    }
}
