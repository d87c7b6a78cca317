/*
 * Tests the noise control, ambient customize and equalizer pages and the value converters. Page
 * tests open the page, connect the simulated Buds2 Pro and find items by their localized label;
 * each control change is read back from the earbuds at once, and encoders sent through
 * BluetoothConnection act as changes from elsewhere that must appear on the page. The converters
 * are checked at the ends of their ranges.
 */
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using BudsSimulator;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.Converters;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class SoundPagesTests
{
    [AvaloniaFact]
    public async Task NoiseControlPage_SendsChanges_AndShowsTheEarbudsChanges()
    {
        var page = Open(typeof(NoiseControlPageViewModel));
        var earbuds = await Connect();
        var (ambient, anc, high) = (Item<SettingsSwitchItem>(page, "as_enable"), Item<SettingsSwitchItem>(page, "anc"),
            Item<SettingsSwitchItem>(page, "nc_anc_level"));

        anc.IsChecked = true;
        // Set to the opposite of the earbuds' level, so the check below sees a real change.
        high.IsChecked = !earbuds.AncLevelHigh;
        Item<SettingsComboBoxItem>(page, "nc_voicedetect_timeout").SelectedValue = VoiceDetectTimeouts.Sec15;
        Assert.Equal(SimulatedEarbuds.NoiseControl.NoiseReduction, earbuds.NoiseControlMode);
        Assert.Equal(high.IsChecked, earbuds.AncLevelHigh);
        // The 15 second timeout is stored as 2 on the earbuds.
        Assert.Equal(2, earbuds.VoiceDetectTimeout);

        // A change from elsewhere shows on the page and is not sent back: the earbuds count only that one.
        var changes = earbuds.Metering["settings_changed"];
        // Sent straight to the earbuds, not through the page.
        await BluetoothConnection.Instance.SendAsync(new SetNoiseControlModeEncoder(NoiseControlModes.AmbientSound));
        await Simulated.Pump(() => ambient.IsChecked && !anc.IsChecked);
        Assert.Equal(changes + 1, earbuds.Metering["settings_changed"]);
    }

    [AvaloniaFact]
    public async Task AmbientAndAnc_AreOneMode()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        // Only the view model, no page. Ambient sound and ANC exclude each other: turning one on
        // clears the other, turning ambient off while ANC is on keeps noise reduction, and both
        // off gives Off.
        var vm = new NoiseControlPageViewModel();

        vm.IsAmbientSoundEnabled = true;
        Assert.False(vm.IsAncEnabled);
        Assert.Equal(SimulatedEarbuds.NoiseControl.AmbientSound, earbuds.NoiseControlMode);
        vm.IsAncEnabled = true;
        Assert.False(vm.IsAmbientSoundEnabled);
        vm.IsAmbientSoundEnabled = false;
        Assert.Equal(SimulatedEarbuds.NoiseControl.NoiseReduction, earbuds.NoiseControlMode);
        vm.IsAncEnabled = false;
        Assert.Equal(SimulatedEarbuds.NoiseControl.Off, earbuds.NoiseControlMode);
    }

    [AvaloniaFact]
    public async Task AmbientCustomizePage_OpensFromNoiseControls_SendsAndShowsChanges()
    {
        var noise = Open(typeof(NoiseControlPageViewModel));
        var earbuds = await Connect();
        // Clicking the ambient header navigates; RunJobs lets the frame take the customize page.
        Item<SettingsSymbolItem>(noise, "nc_as_header").RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
        Dispatcher.UIThread.RunJobs();
        var page = Assert.IsType<AmbientCustomizePage>(MainView.Instance!.PageFrame.Content);
        var (volume, left, tone) = (Item<SettingsSliderItem>(page, "as_volume"),
            Item<SettingsSliderItem>(page, "nc_as_custom_volume_l"), Item<SettingsSliderItem>(page, "nc_as_custom_tone"));

        Item<SettingsSwitchItem>(page, "nc_as_custom").IsChecked = true;
        left.Value = 4;
        Assert.True(earbuds.AmbientCustomize);
        Assert.Equal(4, earbuds.AmbientVolumeLeft);
        // Custom levels turn the overall volume slider off; the overall slider reaches 3 and each
        // side slider 4.
        Assert.False(volume.IsEnabled);
        Assert.Equal((3.0, 4.0), (volume.Maximum, left.Maximum));

        // Customization off with the left level 1 and tone 0, as the checks below read; the page
        // must enable the overall slider again and describe tone 0 with the nc_as_custom_tone_soft
        // text.
        await BluetoothConnection.Instance.SendAsync(new SetAmbientCustomizeEncoder(false, 1, 1, 0));
        await Simulated.Pump(() => volume.IsEnabled && left.Value == 1 && tone.Value == 0);
        Assert.Equal(Loc.Resolve("nc_as_custom_tone_soft"), tone.Description);
    }

    [AvaloniaFact]
    public async Task EqualizerPage_SendsChanges_BalanceOnceItRests()
    {
        var page = Open(typeof(EqualizerPageViewModel));
        var earbuds = await Connect();
        var (eq, preset, balance) = (Item<SettingsSwitchItem>(page, "eq_enable"), Item<SettingsSliderItem>(page, "eq_preset"),
            Item<SettingsSliderItem>(page, "eq_stereo_balance"));

        // Equalizer off, preset 1 and balance 16 arrive from elsewhere and must show on the page.
        await BluetoothConnection.Instance.SendAsync(new SetEqualizerEncoder(false, 1));
        await BluetoothConnection.Instance.SendAsync(new SetStereoBalanceEncoder(16));
        await Simulated.Pump(() => !eq.IsChecked && preset.Value == 1 && balance.Value == 16);
        Assert.Equal(4, preset.Maximum);

        eq.IsChecked = true;
        preset.Value = 4;
        Assert.Equal((true, 4), (earbuds.EqualizerOn, earbuds.EqPreset));
        // The balance slider is the item's footer. Two quick moves send nothing at once, so the
        // earbuds still hold 16; only after the slider rests does 24 arrive.
        var slider = (Slider)balance.Footer!;
        slider.Value = 20;
        slider.Value = 24;
        Assert.Equal(16, earbuds.StereoBalance);
        await Simulated.Pump(() => earbuds.StereoBalance == 24);
    }

    /// <summary>
    /// Rows give each converter's lowest and highest level, plus the middle where it has a name: 0
    /// to 4 for the ambient and preset converters, 0 to 32 with 16 centered for stereo balance.
    /// </summary>
    [Theory]
    [InlineData(typeof(AmbientStrengthConverter), 0, "Very low")]
    [InlineData(typeof(AmbientStrengthConverter), 4, "Extra loud")]
    [InlineData(typeof(AmbientCustomStrengthConverter), 0, "-2")]
    [InlineData(typeof(AmbientCustomStrengthConverter), 2, "Normal")]
    [InlineData(typeof(AmbientCustomStrengthConverter), 4, "+2")]
    [InlineData(typeof(AmbientToneConverter), 0, "Soft")]
    [InlineData(typeof(AmbientToneConverter), 2, "Neutral")]
    [InlineData(typeof(AmbientToneConverter), 4, "Clear")]
    [InlineData(typeof(EqPresetConverter), 0, "Bass boost")]
    [InlineData(typeof(EqPresetConverter), 4, "Treble boost")]
    [InlineData(typeof(StereoBalanceConverter), 0, "Left 100%, Right 0%")]
    [InlineData(typeof(StereoBalanceConverter), 16, "Centered")]
    [InlineData(typeof(StereoBalanceConverter), 32, "Left 0%, Right 100%")]
    public void Converters_NameTheEdgeValues(Type converter, int level, string text) =>
        Assert.Equal(text, ((IValueConverter)Activator.CreateInstance(converter)!).Convert(level, typeof(string), null, null!));

    /// <summary>Opens the page first: made after an await, the window would take another dispatcher.</summary>
    private static Control Open(Type viewModel)
    {
        new MainWindow().Show();
        NavigationService.Instance.Navigate(viewModel);
        Dispatcher.UIThread.RunJobs();
        return (Control)MainView.Instance!.PageFrame.Content!;
    }

    /// <summary>Connects the Buds2 Pro and lets the status updates so far reach the view models.</summary>
    private static async Task<SimulatedEarbuds> Connect()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        await Simulated.Backend.WhenDelivered();
        Dispatcher.UIThread.RunJobs();
        return earbuds;
    }

    /// <summary>
    /// Single throws unless exactly one item of the type has the resolved label as its content.
    /// </summary>
    private static T Item<T>(Control page, string key) where T : FASettingsExpanderItem =>
        page.GetLogicalDescendants().OfType<T>().Single(i => Equals(i.Content, Loc.Resolve(key)));
}
