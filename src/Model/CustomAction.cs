namespace GalaxyBudsClient.Model;

/// <summary>
/// What a custom touch action does: its kind and its parameter, which is an Event name for
/// CustomActions.Event, a key combination for TriggerHotkey and a program path for RunExternalProgram.
/// </summary>
public record CustomAction(CustomActions Action, string Parameter);
