/*
 * Tests for touch and hotkey customization: the touch action editor's view model, the touchpad
 * page writing its lock and options to simulated earbuds, and the paths by which a custom tap, a
 * voice wake-up or a pressed key combination ends in a dispatched event. Each event test uses
 * AncToggle and detects it by waiting with Simulated.Until for the earbuds' noise control mode to
 * change. Tests that add entries to the shared Settings.Data reset them afterwards; the hotkey
 * tests do so in finally blocks.
 */
using Avalonia.Headless.XUnit;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Interface.Pages;
using GalaxyBudsClient.Interface.Services;
using GalaxyBudsClient.Interface.ViewModels.Dialogs;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Interface;

public class TouchAndHotkeyTests
{
    [AvaloniaFact]
    public void TouchActionEditor_GivesAnActionOnlyWithTheParameterOfItsMode()
    {
        // An Event action with an empty parameter names no event, so the editor offers no action
        // until EventParameter is set.
        var vm = new TouchActionEditorDialogViewModel(new CustomAction(CustomActions.Event, ""));
        Assert.Null(vm.Action);
        vm.EventParameter = Event.AncToggle;
        // The chosen event is stored by its name as the action's string parameter.
        Assert.Equal(new CustomAction(CustomActions.Event, "AncToggle"), vm.Action);

        // Switching mode leaves only that mode's parameter editable, and the action is null again
        // until that parameter is filled.
        vm.ActionMode = CustomActions.TriggerHotkey;
        Assert.True(vm.IsHotkeyParameterEditable && !vm.IsEventParameterEditable);
        Assert.Null(vm.Action);
        vm.HotkeyParameter = "Control+A";
        Assert.Equal(new CustomAction(CustomActions.TriggerHotkey, "Control+A"), vm.Action);

        vm.ActionMode = CustomActions.RunExternalProgram;
        // A whitespace-only path gives no action, the same as an empty parameter.
        vm.PathParameter = " ";
        Assert.Null(vm.Action);
        vm.PathParameter = "/bin/true";
        var action = new CustomAction(CustomActions.RunExternalProgram, "/bin/true");
        Assert.Equal(action, vm.Action);
        // An editor opened on an existing action gives that same action back unchanged.
        Assert.Equal(action, new TouchActionEditorDialogViewModel(action).Action);
    }

    [AvaloniaFact]
    public async Task TouchpadPage_ShowsTheEarbudsAndSendsTheLockAndOptions()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        new MainWindow().Show();
        NavigationService.Instance.Navigate("Touchpad");
        var page = Assert.IsType<TouchpadPage>(MainView.Instance!.PageFrame.Content);
        var (locked, right) = (page.TouchpadLock, page.RightOption);
        // The controls are read straight after navigation and must already show the connected
        // earbuds' state.
        Assert.Equal(earbuds.TouchpadLocked, locked.IsChecked);
        Assert.Equal((TouchOptions)earbuds.TouchLeft, page.LeftOption.SelectedValue);

        locked.IsChecked = !locked.IsChecked;
        // No await follows the change, so the earbuds' state must already be updated when the
        // control is toggled.
        Assert.Equal(locked.IsChecked, earbuds.TouchpadLocked);
        right.SelectedValue = TouchOptions.VolumeUp;
        Assert.Equal(TouchOptions.VolumeUp, (TouchOptions)earbuds.TouchRight);
        // Setting the lock to false last leaves the touchpad unlocked, whatever its state was at
        // the start.
        locked.IsChecked = false;
        Assert.False(earbuds.TouchpadLocked);
    }

    [AvaloniaFact]
    public async Task TapOnACustomSide_RunsItsEvent()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        Settings.Data.CustomActionLeft = new CustomAction(CustomActions.Event, nameof(Event.AncToggle));
        // With the left side set to Custom and the touchpad unlocked, a left tap is handled as the
        // custom action saved above.
        await BluetoothConnection.Instance.SendAsync(new SetTouchOptionsEncoder(TouchOptions.Custom, TouchOptions.Voice));
        await BluetoothConnection.Instance.SendAsync(new SetTouchpadLockEncoder(false));
        Simulated.Backend.Execute("in left");
        var before = earbuds.NoiseControlMode;

        // The backend's reply to the tap must end with this text before the event's effect is
        // awaited.
        Assert.EndsWith("custom touch action sent", Simulated.Backend.Execute("tap left"));

        await Simulated.Until(() => earbuds.NoiseControlMode != before);
        Settings.Data.CustomActionLeft = null;
    }

    [AvaloniaFact]
    public async Task VoiceWakeUp_RunsTheRemapEvent()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        // Setting the flag on a new view model is enough to switch wake-up on in the earbuds, as
        // the next line checks.
        _ = new BixbyRemapPageViewModel { IsBixbyWakeUpEnabled = true };
        Assert.True(earbuds.BixbyWakeUp);
        Settings.Data.BixbyRemapEvent = Event.AncToggle;
        var before = earbuds.NoiseControlMode;

        Simulated.Backend.Execute("wake");

        await Simulated.Until(() => earbuds.NoiseControlMode != before);
        Settings.Data.BixbyRemapEvent = Event.None;
    }

    [Fact]
    public void HotkeyEditor_RefusesIncompleteAndTakenCombinations()
    {
        var existing = new Hotkey { Modifier = [ModifierKeys.Win], Keys = [Keys.F13], Action = Event.AncToggle };
        Settings.Data.Hotkeys.Add(existing);
        var vm = new HotkeyEditorDialogViewModel(null) { Action = Event.AncToggle };
        try
        {
            void Refused(string message)
            {
                // Checks both that validation fails and which localized message it leaves behind.
                Assert.False(vm.Validate());
                Assert.Equal(Loc.Resolve(message), vm.ErrorMessage);
            }
            // Traced in order: no key gives the invalid-description message, a key without a
            // modifier gives the modifier error, no action gives the action error, and only a full
            // Win+F13 with AncToggle reaches the duplicate check against the stored hotkey.
            Refused("hotkey_edit_invalid_desc");
            vm.Key = Keys.F13;
            Refused("hotkey_edit_invalid_mod");
            vm.Win = true;
            vm.Action = Event.None;
            Refused("hotkey_edit_invalid_action_desc");
            vm.Action = Event.AncToggle;
            Refused("hotkey_add_error_duplicate");

            // A hotkey being edited does not collide with itself.
            Assert.True(new HotkeyEditorDialogViewModel(existing).Validate());
            vm.Shift = true;
            Assert.True(vm.Validate());
            Assert.Null(vm.ErrorMessage);
            // The preview lists Shift before Win although Win was set first.
            Assert.Equal("Shift+Win+F13", vm.Preview);
        }
        finally
        {
            Settings.Data.Hotkeys.Remove(existing);
        }
    }

    [AvaloniaFact]
    public async Task PressedCombination_DispatchesTheEventOfItsHotkey()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var hotkey = new Hotkey { Modifier = [ModifierKeys.Control, ModifierKeys.Shift], Keys = [Keys.F13], Action = Event.AncToggle };
        Settings.Data.Hotkeys.Add(hotkey);
        var before = earbuds.NoiseControlMode;
        try
        {
            ActionRunner.Instance.OnHotkeyPressed([ModifierKeys.Control], [Keys.F13]);
            // A press with only Control does not match the Control+Shift hotkey, so the mode is
            // unchanged when checked right away.
            Assert.Equal(before, earbuds.NoiseControlMode);

            // The same modifiers given in the other order still match, so modifier order does not
            // matter.
            ActionRunner.Instance.OnHotkeyPressed([ModifierKeys.Shift, ModifierKeys.Control], [Keys.F13]);
            await Simulated.Until(() => earbuds.NoiseControlMode != before);
        }
        finally
        {
            Settings.Data.Hotkeys.Remove(hotkey);
        }
    }
}
