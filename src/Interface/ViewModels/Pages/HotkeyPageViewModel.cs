using System.Windows.Input;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Platform.Linux;
using GalaxyBudsClient.Utils;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// Settings.Data.Hotkeys: each change is saved by Settings and registered with the desktop again.
/// </summary>
public partial class HotkeyPageViewModel : BasePageViewModel
{
    public HotkeyPageViewModel() =>
        Settings.Data.Hotkeys.CollectionChanged += (_, _) => this.RaisePropertyChanged(nameof(NoHotkeys));

    public override string TitleKey => "hotkey_header";

    public bool NoHotkeys => Settings.Data.Hotkeys.Count == 0;

    [ReactiveCommand]
    private async Task DoNew()
    {
        if (await HotkeyEditorDialog.OpenEditDialogAsync(null) is { } hotkey)
            await ApplyAsync(hotkey, null);
    }

    /// <summary>
    /// Always enabled: the edited row is replaced while the edit runs, and its new button would read a running
    /// command as disabled without being told when it ends.
    /// </summary>
    public ICommand DoEditCommand { get; } = new MiniCommand(p => _ = EditAsync(p as Hotkey));

    private static async Task EditAsync(Hotkey? hotkey)
    {
        if (hotkey != null && await HotkeyEditorDialog.OpenEditDialogAsync(hotkey) is { } edited)
            await ApplyAsync(edited, hotkey);
    }

    [ReactiveCommand]
    private void DoDelete(Hotkey? hotkey)
    {
        if (hotkey != null && Settings.Data.Hotkeys.Remove(hotkey))
            ActionRunner.Instance.RegisterHotkeys();
    }

    /// <summary>
    /// Puts hotkey in the place of original (adds it when null) and registers the hotkeys again. A
    /// combination that another program holds is refused; other failures are only reported.
    /// </summary>
    private static async Task ApplyAsync(Hotkey hotkey, Hotkey? original)
    {
        var hotkeys = Settings.Data.Hotkeys;
        var index = original == null ? -1 : hotkeys.IndexOf(original);
        if (index < 0)
            hotkeys.Add(hotkey);
        else
            hotkeys[index] = hotkey;
        if (!ActionRunner.Instance.RegisterHotkeys().TryGetValue(hotkey, out var result))
            return;
        var taken = result == X11Keyboard.GrabResult.Taken;
        if (taken)
        {
            if (index < 0)
                hotkeys.Remove(hotkey);
            else
                hotkeys[index] = original!;
            ActionRunner.Instance.RegisterHotkeys();
        }
        await Utils.Interface.Dialogs.ShowMessage(Loc.Resolve("hotkey_add_error"),
            Loc.Resolve(taken ? "hotkey_add_error_duplicate" : "hotkey_add_error_context"));
    }
}
