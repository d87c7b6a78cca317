using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// Bixby wake-up and its language as the earbuds report them, sent on change. The remapped Event is
/// Settings.Data.BixbyRemapEvent, which ActionRunner dispatches on a voice wake-up.
/// </summary>
public class BixbyRemapPageViewModel : DeviceSettingsViewModel
{
    private bool _isBixbyWakeUpEnabled;
    private BixbyLanguages _bixbyLanguage;

    public override string TitleKey => "adv_bixby_remap";

    public bool IsBixbyWakeUpEnabled
    {
        get => _isBixbyWakeUpEnabled;
        set => Set(ref _isBixbyWakeUpEnabled, value, Encoder);
    }

    public BixbyLanguages BixbyLanguage
    {
        get => _bixbyLanguage;
        set => Set(ref _bixbyLanguage, value, Encoder);
    }

    protected override void Apply(DeviceSpec spec, StatusUpdateDecoder status)
    {
        IsBixbyWakeUpEnabled = status.IsBixbyWakeUpEnabled;
        BixbyLanguage = status.BixbyLanguage;
    }

    private BaseMessageEncoder Encoder() => new SetBixbyWakeUpEncoder(_isBixbyWakeUpEnabled, _bixbyLanguage);
}
