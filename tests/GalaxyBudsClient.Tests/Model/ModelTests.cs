/*
 * Tests of model and settings helpers: parsing placement states, localized enum descriptions, the
 * localization fallback chain, a custom language file, settings persistence and the hotkey string
 * format. The constructor and Dispose both set the locale to English. Since xUnit gives each test
 * its own instance, every test starts and ends in English, whatever locale it switched to.
 */
using Avalonia.Headless.XUnit;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils.Extensions;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Model;

public class ModelTests : IDisposable
{
    public ModelTests() => Settings.Data.Locale = Locales.en;

    public void Dispose() => Settings.Data.Locale = Locales.en;

    [AvaloniaTheory]
    [InlineData("Wearing", false, true, PlacementStates.Wearing)]
    [InlineData("wearing", false, false, PlacementStates.Disconnected)]
    [InlineData("wearing", true, true, PlacementStates.Wearing)]
    [InlineData("5", false, true, PlacementStates.Charging)]
    [InlineData("x", true, false, PlacementStates.Disconnected)]
    [InlineData(null, true, false, PlacementStates.Disconnected)]
    public void TryParse_MatchesNamesIgnoringCaseOnRequestAndNumbers(string? text, bool ignoreCase, bool ok, PlacementStates expected)
    {
        // Case is ignored only when asked, and a number is taken as the enum value, so "5" gives
        // Charging; a failed parse, including null, leaves Disconnected.
        Assert.Equal(ok, PlacementStatesExtensions.TryParse(text, out var value, ignoreCase));
        Assert.Equal(expected, value);
    }

    [AvaloniaFact]
    public void LocalizedDescription_FollowsTheLocale()
    {
        Assert.Equal("Left", Devices.L.GetLocalizedDescription());
        Settings.Data.Locale = Locales.de;
        Assert.Equal("Links", Devices.L.GetLocalizedDescription());
    }

    [AvaloniaFact]
    public void Resolve_FallsBackToEnglishThenToTheKey()
    {
        Settings.Data.Locale = Locales.de;
        Assert.Equal("Einstellungen", Loc.Resolve("settings_header"));
        // Under German, "okay" gives the text of the English dictionary.
        Assert.Equal(Loc.Resolve("okay"), Generated.I18N.LocalizationDictionaries.en["okay"]);
        // A key found in no dictionary is returned as it is.
        Assert.Equal("no_such_key", Loc.Resolve("no_such_key"));
    }

    [AvaloniaFact]
    public void Resolve_ReadsTheCustomLanguageFile()
    {
        Settings.Path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "settings.json");
        // The custom file is a XAML resource dictionary of x:String entries keyed like the
        // built-in texts.
        File.WriteAllText(Loc.CustomLanguagePath,
            """<ResourceDictionary xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"><x:String x:Key="left">Port</x:String></ResourceDictionary>""");
        Settings.Data.Locale = Locales.custom;
        Assert.Equal("Port", Loc.Resolve("left"));
        // A key missing from the custom file falls back to English.
        Assert.Equal("Right", Loc.Resolve("right"));
    }

    [AvaloniaFact]
    public void Settings_AreSavedOnChangeAndReadBack()
    {
        Settings.Path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "settings.json");
        Settings.Load();
        Settings.Data.Devices.Add(new Device { Name = "Buds", MacAddress = "AA:BB", Model = Models.Buds2Pro });
        Settings.Data.Hotkeys.Add(new Hotkey { Action = Event.AncToggle, Modifier = [ModifierKeys.Control], Keys = [Keys.A] });
        Settings.Data.Theme = Themes.Light;

        // No explicit save is made, so loading again must read the three changes back from the
        // file.
        Settings.Load();

        var device = Assert.Single(Settings.Data.Devices);
        Assert.Equal(("Buds", "AA:BB", Models.Buds2Pro), (device.Name, device.MacAddress, device.Model));
        var hotkey = Assert.Single(Settings.Data.Hotkeys);
        // A hotkey prints as its key combination, a colon, and its action's localized description.
        Assert.Equal("Control+A: " + Event.AncToggle.GetLocalizedDescription(), hotkey.ToString());
        Assert.Equal(Themes.Light, Settings.Data.Theme);
    }

    [AvaloniaFact]
    public void AsHotkeyString_PutsModifiersBeforeKeys()
    {
        // Modifiers come first in their given order, then the keys, all joined by '+'.
        Assert.Equal("Control+Shift+F5+B", new[] { Keys.F5, Keys.B }.AsHotkeyString([ModifierKeys.Control, ModifierKeys.Shift]));
        // No keys and no modifiers give an empty string.
        Assert.Equal("", Array.Empty<Keys>().AsHotkeyString([]));
    }
}
