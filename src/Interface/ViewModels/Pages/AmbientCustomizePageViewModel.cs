/*
 * Mirrors the ambient sound settings the earbuds report and sends each change through the base
 * class's Set. Volume, extra loud and voice focus each have their own encoder, while the
 * customization flag, left and right volume and tone share one encoder that always sends all four
 * together. The two maximums come from the DeviceSpec, use a private setter and are never sent.
 */
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Specifications;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class AmbientCustomizePageViewModel : DeviceSettingsViewModel
{
    private int _volume, _maxVolume, _left, _right, _maxLeftRight, _tone;
    private bool _extraLoud, _voiceFocus, _customize;

    public override string TitleKey => "nc_as_header";

    public int AmbientSoundVolume
    {
        get => _volume;
        // The encoder is built from the new value, which is the one just stored.
        set => Set(ref _volume, value, () => new SetAmbientVolumeEncoder(value));
    }

    public int MaximumAmbientSoundVolume
    {
        get => _maxVolume;
        // Calls RaiseAndSetIfChanged directly instead of Set, so a change of the limit is shown
        // but never sent.
        private set => this.RaiseAndSetIfChanged(ref _maxVolume, value);
    }

    public bool IsAmbientExtraLoudEnabled
    {
        get => _extraLoud;
        set => Set(ref _extraLoud, value, () => new SetAmbientExtraLoudEncoder(value));
    }

    public bool IsAmbientVoiceFocusEnabled
    {
        get => _voiceFocus;
        set => Set(ref _voiceFocus, value, () => new SetAmbientVoiceFocusEncoder(value));
    }

    public bool IsAmbientCustomizationEnabled
    {
        get => _customize;
        // Customize reads the fields rather than the new value; this works because Set stores the
        // value before it calls the encoder.
        set => Set(ref _customize, value, Customize);
    }

    public int AmbientSoundVolumeLeft
    {
        get => _left;
        set => Set(ref _left, value, Customize);
    }

    public int AmbientSoundVolumeRight
    {
        get => _right;
        set => Set(ref _right, value, Customize);
    }

    public int MaximumLeftRightAmbientSoundVolume
    {
        get => _maxLeftRight;
        private set => this.RaiseAndSetIfChanged(ref _maxLeftRight, value);
    }

    /// <summary>0 (soft) .. 4 (clear).</summary>
    public int AmbientSoundTone
    {
        get => _tone;
        set => Set(ref _tone, value, Customize);
    }

    /// <summary>
    /// Example: setting the left volume to 3 while right is 5, tone is 2 and customization is on
    /// sends (true, 3, 5, 2).
    /// </summary>
    private BaseMessageEncoder Customize() => new SetAmbientCustomizeEncoder(_customize, _left, _right, _tone);

    /// <summary>
    /// Each assignment goes through its public setter, but the base class is in its applying state,
    /// so nothing is echoed back to the earbuds.
    /// </summary>
    protected override void Apply(DeviceSpec spec, StatusUpdateDecoder status)
    {
        // The maximums are set before the values so a slider bound to them does not clamp the
        // levels that follow.
        MaximumAmbientSoundVolume = spec.MaximumAmbientVolume;
        MaximumLeftRightAmbientSoundVolume = spec.MaximumLeftRightAmbientVolume;
        AmbientSoundVolume = status.AmbientSoundVolume;
        IsAmbientExtraLoudEnabled = status.IsAmbientExtraLoudEnabled;
        IsAmbientVoiceFocusEnabled = status.IsAmbientVoiceFocusEnabled;
        IsAmbientCustomizationEnabled = status.IsAmbientCustomizationEnabled;
        AmbientSoundVolumeLeft = status.AmbientSoundVolumeLeft;
        AmbientSoundVolumeRight = status.AmbientSoundVolumeRight;
        AmbientSoundTone = status.AmbientSoundTone;
    }
}
