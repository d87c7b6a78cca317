/*
 * Mirrors the touchpad lock and both sides' touch options. Apply copies a status update into the
 * fields. It writes the option fields directly, so ChooseAsync does not run, while the lock goes
 * through Set. A choice made in the UI runs ChooseAsync, which ignores an unchanged choice and,
 * for Custom, opens the custom action editor and stores the result in Settings. It then sends both
 * sides' options in one message.
 */
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The touchpad lock and each side's touch option as the earbuds report them; a change is sent at once.
/// Choosing Custom asks for the side's custom action first.
/// </summary>
public class TouchpadPageViewModel : DeviceSettingsViewModel
{
    private bool _isTouchpadLocked;
    private TouchOptions _leftOption, _rightOption;

    public override string TitleKey => "touchpad_header";

    public IEnumerable<TouchOptions> TouchOptionSource { get; } = TouchOptionsExtensions.GetValues();

    public bool IsTouchpadLocked
    {
        get => _isTouchpadLocked;
        set => Set(ref _isTouchpadLocked, value, () => new SetTouchpadLockEncoder(value));
    }

    public TouchOptions LeftOption
    {
        get => _leftOption;
        // The setter only starts ChooseAsync. The field changes once the choice is confirmed, so
        // until then the getter returns the old value.
        set => _ = ChooseAsync(Devices.L, value);
    }

    public TouchOptions RightOption
    {
        get => _rightOption;
        set => _ = ChooseAsync(Devices.R, value);
    }

    protected override void Apply(DeviceSpec spec, StatusUpdateDecoder status)
    {
        IsTouchpadLocked = status.IsTouchpadLocked;
        this.RaiseAndSetIfChanged(ref _leftOption, status.TouchOptionL, nameof(LeftOption));
        this.RaiseAndSetIfChanged(ref _rightOption, status.TouchOptionR, nameof(RightOption));
    }

    private async Task ChooseAsync(Devices side, TouchOptions option)
    {
        var left = side == Devices.L;
        if (option == (left ? _leftOption : _rightOption))
            return;
        if (option == TouchOptions.Custom)
        {
            var action = await TouchActionEditorDialog.OpenEditDialogAsync(
                (left ? Settings.Data.CustomActionLeft : Settings.Data.CustomActionRight) ?? new CustomAction(CustomActions.Event, ""));
            if (action == null)
            {
                // The combo box shows Custom meanwhile: make it show the kept option again.
                this.RaisePropertyChanged(left ? nameof(LeftOption) : nameof(RightOption));
                return;
            }
            if (left)
                Settings.Data.CustomActionLeft = action;
            else
                Settings.Data.CustomActionRight = action;
        }
        if (left)
            this.RaiseAndSetIfChanged(ref _leftOption, option, nameof(LeftOption));
        else
            this.RaiseAndSetIfChanged(ref _rightOption, option, nameof(RightOption));
        // One message carries both sides, so the unchanged side's current option is sent too.
        await BluetoothConnection.Instance.SendAsync(new SetTouchOptionsEncoder(_leftOption, _rightOption));
    }
}
