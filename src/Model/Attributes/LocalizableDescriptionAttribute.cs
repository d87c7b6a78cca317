namespace GalaxyBudsClient.Model.Attributes;

/// <summary>
/// Names the localization key whose text describes an enum member.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class LocalizableDescriptionAttribute(string key) : Attribute
{
    public string Key { get; } = key;
}
