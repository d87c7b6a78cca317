/*
 * Lists the three kinds of custom touch action that a CustomAction record pairs with its
 * Parameter, each with a LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model;

[CompiledEnum]
public enum CustomActions
{
    [LocalizableDescription("touchoption_custom_trigger_event")]
    Event,
    [LocalizableDescription("touchoption_custom_trigger_hotkey")]
    TriggerHotkey,
    [LocalizableDescription("touchoption_custom_external_app")]
    RunExternalProgram,
}
