namespace GalaxyBudsClient.Model.Attributes;

/// <summary>
/// Display name, Bluetooth name and model number of a Models member.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ModelMetadataAttribute(string name, string btName, string modelNumber) : Attribute
{
    public string Name { get; } = name;
    public string BtName { get; } = btName;
    public string ModelNumber { get; } = modelNumber;
}
