/*
 * Shows the earbuds' equalizer switch, preset index and stereo balance and sends each change
 * through Set. Both equalizer properties send a single encoder carrying the enabled flag and the
 * preset together, taking the new value for the property being set and the field for the other
 * one.
 */
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Specifications;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class EqualizerPageViewModel : DeviceSettingsViewModel
{
    private bool _enabled;
    /// <summary>
    /// The balance starts at 16, the centre, until the first status update arrives.
    /// </summary>
    private int _preset, _maxPreset, _balance = 16;

    public override string TitleKey => "eq_header";

    public bool IsEqEnabled
    {
        get => _enabled;
        set => Set(ref _enabled, value, () => new SetEqualizerEncoder(value, _preset));
    }

    public int EqPreset
    {
        get => _preset;
        set => Set(ref _preset, value, () => new SetEqualizerEncoder(_enabled, value));
    }

    public int MaximumEqPreset
    {
        get => _maxPreset;
        private set => this.RaiseAndSetIfChanged(ref _maxPreset, value);
    }

    /// <summary>0 (left) .. 16 (centre) .. 32 (right).</summary>
    public int StereoBalance
    {
        get => _balance;
        set => Set(ref _balance, value, () => new SetStereoBalanceEncoder(value));
    }

    protected override void Apply(DeviceSpec spec, StatusUpdateDecoder status)
    {
        // Example: a spec with 5 presets gives a maximum index of 4; with 0 presets Math.Max keeps
        // it at 0 rather than -1.
        MaximumEqPreset = Math.Max(spec.EqPresets - 1, 0);
        IsEqEnabled = status.IsEqEnabled;
        EqPreset = status.EqPreset;
        StereoBalance = status.StereoBalance;
    }
}
