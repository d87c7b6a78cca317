namespace GalaxyBudsClient.Interface.ViewModels;

/// <summary>
/// A row of a list: a name and what it says.
/// </summary>
public record ItemViewHolder(string Name, string Description);
