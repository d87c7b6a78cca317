/*
 * Edits a CustomAction as a mode plus three separate parameter fields: an event, a program path
 * and hotkey text. The constructor puts the action's string Parameter into the field its mode
 * uses, and Action joins them back, giving null until the needed parameter is filled. The three
 * editable flags choose which input is shown and are re-raised when ActionMode changes. Two
 * commands fill the path from a file picker and the hotkey text from a recorder dialog.
 */
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Utils.Extensions;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Dialogs;

/// <summary>
/// Edits a custom action: its kind and the parameter that kind needs.
/// </summary>
public partial class TouchActionEditorDialogViewModel : ReactiveObject
{
    [Reactive] private CustomActions _actionMode;
    [Reactive] private Event _eventParameter;
    [Reactive] private string _pathParameter = "";
    [Reactive] private string _hotkeyParameter = "";

    public TouchActionEditorDialogViewModel(CustomAction action)
    {
        ActionMode = action.Action;
        switch (action.Action)
        {
            case CustomActions.Event:
                // An empty or unparsable parameter becomes Event.None, which Action treats as
                // missing, so the event must be picked again.
                EventParameter = Enum.TryParse<Event>(action.Parameter, out var e) ? e : Event.None;
                break;
            case CustomActions.TriggerHotkey:
                HotkeyParameter = action.Parameter;
                break;
            // Every mode other than Event and TriggerHotkey lands here; for a mode other than
            // RunExternalProgram, Action still returns null.
            default:
                PathParameter = action.Parameter;
                break;
        }
        // The editable flags are computed from ActionMode, so they only refresh in the view
        // through these explicit notifications.
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName != nameof(ActionMode))
                return;
            this.RaisePropertyChanged(nameof(IsEventParameterEditable));
            this.RaisePropertyChanged(nameof(IsPathParameterEditable));
            this.RaisePropertyChanged(nameof(IsHotkeyParameterEditable));
        };
    }

    public IEnumerable<CustomActions> ActionModeSource { get; } = CustomActionsExtensions.GetValues();
    /// <summary>
    /// None is left out because Action reads it as no event chosen, and so are events without a
    /// localizable description; ToList evaluates the filter once.
    /// </summary>
    public IEnumerable<Event> EventSource { get; } =
        EventExtensions.GetValues().Where(e => e != Event.None && e.HasLocalizableDescription()).ToList();

    public bool IsEventParameterEditable => ActionMode == CustomActions.Event;
    public bool IsPathParameterEditable => ActionMode == CustomActions.RunExternalProgram;
    public bool IsHotkeyParameterEditable => ActionMode == CustomActions.TriggerHotkey;

    /// <summary>
    /// Two resource strings joined with a single space.
    /// </summary>
    public string InfoBoxMessage => Loc.Resolve("cact_notice_content_p1") + " " + Loc.Resolve("cact_notice_content_p2");

    /// <summary>The edited action; null while the parameter its kind needs is missing.</summary>
    public CustomAction? Action => ActionMode switch
    {
        CustomActions.Event when EventParameter != Event.None => new CustomAction(ActionMode, EventParameter.ToString()),
        CustomActions.TriggerHotkey when HotkeyParameter.Length > 0 => new CustomAction(ActionMode, HotkeyParameter),
        CustomActions.RunExternalProgram when !string.IsNullOrWhiteSpace(PathParameter) => new CustomAction(ActionMode, PathParameter.Trim()),
        _ => null
    };

    /// <summary>
    /// Returns quietly when there is no storage provider; a cancelled pick or a file without a
    /// local path leaves PathParameter unchanged.
    /// </summary>
    [ReactiveCommand]
    private async Task DoFilePick()
    {
        if (TopLevel.GetTopLevel(MainView.Instance)?.StorageProvider is not { } storage)
            return;
        var files = await storage.OpenFilePickerAsync(new FilePickerOpenOptions { Title = Loc.Resolve("cact_external_app_dialog_title") });
        if (files.FirstOrDefault()?.TryGetLocalPath() is { } path)
            PathParameter = path;
    }

    /// <summary>
    /// A cancelled recording leaves the parameter unchanged; the stored text uses the same
    /// AsHotkeyString form as the hotkey editor's preview.
    /// </summary>
    [ReactiveCommand]
    private async Task DoHotkeyRecord()
    {
        if (await HotkeyRecorderDialog.RecordAsync() is { } hotkey)
            HotkeyParameter = hotkey.Keys.AsHotkeyString(hotkey.Modifier);
    }
}
