using FluentAvalonia.UI.Controls;

namespace GalaxyBudsClient.Interface.Controls;

/// <summary>
/// An FAInfoBar, drawn as one, for the hints on the pages.
/// </summary>
public class CustomInfoBar : FAInfoBar
{
    protected override Type StyleKeyOverride => typeof(FAInfoBar);
}
