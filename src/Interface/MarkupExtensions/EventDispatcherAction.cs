using GalaxyBudsClient.Model;
using GalaxyBudsClient.Utils;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Runs Event as every other source of events does, through EventDispatcher.
/// </summary>
public class EventDispatcherAction : Avalonia.Xaml.Interactivity.Action
{
    public Event Event { get; set; }

    public override object? Execute(object? sender, object? parameter)
    {
        EventDispatcher.Instance.Dispatch(Event);
        return null;
    }
}
