using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Model.Attributes;

/// <summary>
/// The earbuds model that a DeviceIds colour belongs to.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AssociatedModelAttribute(Models model) : Attribute
{
    public Models Model { get; } = model;
}
