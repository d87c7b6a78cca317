/*
 * Holds the earbuds' noise control settings for the noise control page. Each setter passes an
 * encoder factory to Set or Send from DeviceSettingsViewModel. Ambient sound and ANC share one
 * NoiseControlModes field, so the two switches are views of a single mode that SetMode changes and
 * announces together. Apply copies a status update into the same properties.
 */
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class NoiseControlPageViewModel : DeviceSettingsViewModel
{
    private NoiseControlModes _mode;
    private bool _ancLevelHigh, _ncWithOneEarbud, _voiceDetect;
    private VoiceDetectTimeouts _voiceDetectTimeout;

    public override string TitleKey => "nc_header";

    /// <summary>Ambient sound and ANC are modes of one noise control: turning one on turns the other off.</summary>
    public bool IsAmbientSoundEnabled
    {
        get => _mode == NoiseControlModes.AmbientSound;
        set => SetMode(NoiseControlModes.AmbientSound, value);
    }

    public bool IsAncEnabled
    {
        get => _mode == NoiseControlModes.NoiseReduction;
        set => SetMode(NoiseControlModes.NoiseReduction, value);
    }

    public bool IsAncLevelHigh
    {
        get => _ancLevelHigh;
        set => Set(ref _ancLevelHigh, value, () => new SetAncLevelEncoder(value));
    }

    public bool IsNcWithOneEarbudAllowed
    {
        get => _ncWithOneEarbud;
        set => Set(ref _ncWithOneEarbud, value, () => new SetNcWithOneEarbudEncoder(value));
    }

    public bool IsVoiceDetectEnabled
    {
        get => _voiceDetect;
        // Voice detect and its timeout travel in one message, so each setter also sends the
        // other's current value.
        set => Set(ref _voiceDetect, value, () => new SetVoiceDetectEncoder(value, VoiceDetectTimeout));
    }

    public VoiceDetectTimeouts VoiceDetectTimeout
    {
        get => _voiceDetectTimeout;
        set => Set(ref _voiceDetectTimeout, value, () => new SetVoiceDetectEncoder(IsVoiceDetectEnabled, value));
    }

    private void SetMode(NoiseControlModes mode, bool on)
    {
        // Turning a mode on always selects it. Turning it off gives Off only if it was the current
        // mode; otherwise the current mode stays. Example: with _mode AmbientSound, setting
        // IsAncEnabled to false keeps AmbientSound, so nothing is sent.
        var next = on ? mode : _mode == mode ? NoiseControlModes.Off : _mode;
        if (next == _mode)
            return;
        _mode = next;
        // Both switches read _mode, so both are refreshed.
        this.RaisePropertyChanged(nameof(IsAmbientSoundEnabled));
        this.RaisePropertyChanged(nameof(IsAncEnabled));
        Send(() => new SetNoiseControlModeEncoder(next));
    }

    protected override void Apply(DeviceSpec spec, StatusUpdateDecoder status)
    {
        // Passing true makes the reported mode, Off included, the current one. SetMode returns
        // early when it already is.
        SetMode(status.NoiseControlMode, true);
        IsAncLevelHigh = status.IsAncLevelHigh;
        IsNcWithOneEarbudAllowed = status.IsNcWithOneEarbudAllowed;
        IsVoiceDetectEnabled = status.IsVoiceDetectEnabled;
        VoiceDetectTimeout = status.VoiceDetectTimeout;
    }
}
