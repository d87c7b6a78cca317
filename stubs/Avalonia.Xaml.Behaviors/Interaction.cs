// Stand-in for Avalonia.Xaml.Behaviors (its Avalonia 11 build fails under Avalonia 12): the attached
// behavior collection, behaviors, triggers and actions that the pages use.
using Avalonia.Collections;
using Avalonia.Metadata;

[assembly: XmlnsDefinition("https://github.com/avaloniaui", "Avalonia.Xaml.Interactivity")]
[assembly: XmlnsDefinition("https://github.com/avaloniaui", "Avalonia.Xaml.Interactions.Core")]

namespace Avalonia.Xaml.Interactivity;

public static class Interaction
{
    public static readonly AttachedProperty<BehaviorCollection?> BehaviorsProperty =
        AvaloniaProperty.RegisterAttached<AvaloniaObject, BehaviorCollection?>("Behaviors", typeof(Interaction));

    /// <summary>
    /// Creates the collection on first use; XAML adds the behaviors into it, and each is attached to
    /// the element as it is added.
    /// </summary>
    public static BehaviorCollection GetBehaviors(AvaloniaObject obj)
    {
        var behaviors = obj.GetValue(BehaviorsProperty);
        if (behaviors == null)
            obj.SetValue(BehaviorsProperty, behaviors = new BehaviorCollection(obj));
        return behaviors;
    }

    public static void SetBehaviors(AvaloniaObject obj, BehaviorCollection? value) => obj.SetValue(BehaviorsProperty, value);
}

public class BehaviorCollection : AvaloniaList<IBehavior>
{
    public BehaviorCollection(AvaloniaObject owner)
    {
        ResetBehavior = ResetBehavior.Remove;
        CollectionChanged += (_, e) =>
        {
            foreach (IBehavior behavior in e.OldItems ?? Array.Empty<IBehavior>())
                behavior.Detach();
            foreach (IBehavior behavior in e.NewItems ?? Array.Empty<IBehavior>())
                behavior.Attach(owner);
        };
    }
}

public interface IBehavior
{
    AvaloniaObject? AssociatedObject { get; }
    void Attach(AvaloniaObject associatedObject);
    void Detach();
}

public abstract class Behavior : AvaloniaObject, IBehavior
{
    public AvaloniaObject? AssociatedObject { get; private set; }

    public void Attach(AvaloniaObject associatedObject)
    {
        AssociatedObject = associatedObject;
        OnAttached();
    }

    public void Detach()
    {
        OnDetaching();
        AssociatedObject = null;
    }

    protected virtual void OnAttached() { }
    protected virtual void OnDetaching() { }
}

public abstract class Behavior<T> : Behavior where T : AvaloniaObject
{
    public new T? AssociatedObject => base.AssociatedObject as T;
}

public interface IAction
{
    object? Execute(object? sender, object? parameter);
}

public abstract class Action : AvaloniaObject, IAction
{
    public abstract object? Execute(object? sender, object? parameter);
}

public class ActionCollection : AvaloniaList<IAction>;

/// <summary>
/// A behavior that runs its actions, in order, when something happens to its element.
/// </summary>
public abstract class Trigger : Behavior
{
    [Content]
    public ActionCollection Actions { get; } = new();

    protected void Run(object? parameter)
    {
        foreach (var action in Actions)
            action.Execute(AssociatedObject, parameter);
    }
}
