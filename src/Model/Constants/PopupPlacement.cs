/*
 * Lists six popup positions, the top row and then the bottom row, each with a
 * LocalizableDescription key.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum PopupPlacement
{
    /// <summary>
    /// Members run left to right within each row, so TopLeft is 0, TopRight 2 and BottomRight 5.
    /// </summary>
    [LocalizableDescription("connpopup_placement_tl")]
    TopLeft,
    [LocalizableDescription("connpopup_placement_tc")]
    TopCenter,
    [LocalizableDescription("connpopup_placement_tr")]
    TopRight,
    [LocalizableDescription("connpopup_placement_bl")]
    BottomLeft,
    [LocalizableDescription("connpopup_placement_bc")]
    BottomCenter,
    [LocalizableDescription("connpopup_placement_br")]
    BottomRight,
}
