// Stand-in for Avalonia.Xaml.Behaviors (its Avalonia 11 build fails under Avalonia 12): the trigger
// that runs its actions when a CLR event of its element is raised.
using System.Reflection;
using Avalonia.Xaml.Interactivity;

namespace Avalonia.Xaml.Interactions.Core;

public class EventTriggerBehavior : Trigger
{
    private EventInfo? _event;
    private Delegate? _handler;

    /// <summary>
    /// Name of a public event of the element, e.g. Click or PointerPressed.
    /// </summary>
    public string EventName { get; set; } = "Loaded";

    protected override void OnAttached()
    {
        _event = AssociatedObject!.GetType().GetEvent(EventName)
                 ?? throw new ArgumentException($"{AssociatedObject.GetType().Name} has no event {EventName}");
        // Delegate parameters are contravariant, so one (object?, object?) method fits every handler type.
        _handler = Delegate.CreateDelegate(_event.EventHandlerType!, this,
            typeof(EventTriggerBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance)!);
        _event.AddEventHandler(AssociatedObject, _handler);
    }

    protected override void OnDetaching() => _event?.RemoveEventHandler(AssociatedObject, _handler);

    private void OnEvent(object? sender, object? e) => Run(e);
}
