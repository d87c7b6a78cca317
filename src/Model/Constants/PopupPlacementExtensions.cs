/*
 * Maps each of the six PopupPlacement members to a localization key and to its own name, and
 * parses names or integer text back into values. Each key string appears three times, in
 * GetLocalizableDescriptionAttribute, GetLocalizableDescription and GetLocalizedDescription, so a
 * changed key must be edited in all three. GetLocalizedDescription is the only method that looks
 * up text, passing the key to Loc.Resolve on every call. The other methods return fixed data.
 */
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;
using System;

namespace GalaxyBudsClient.Model.Constants;

public static class PopupPlacementExtensions
{
    /// <summary>
    /// Must equal the number of entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 6;

    /// <summary>
    /// True for all six named members; false only for a value cast from an unnamed integer.
    /// </summary>
    public static bool HasLocalizableDescription(this PopupPlacement value)
    {
        return value is PopupPlacement.TopLeft or PopupPlacement.TopCenter or PopupPlacement.TopRight or PopupPlacement.BottomLeft or PopupPlacement.BottomCenter or PopupPlacement.BottomRight;
    }

    /// <summary>
    /// Creates a new attribute on each call that carries the key, not display text. Unnamed values
    /// give null.
    /// </summary>
    public static LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this PopupPlacement value)
    {
        return value switch
        {
            PopupPlacement.TopLeft => new LocalizableDescriptionAttribute("connpopup_placement_tl"),
            PopupPlacement.TopCenter => new LocalizableDescriptionAttribute("connpopup_placement_tc"),
            PopupPlacement.TopRight => new LocalizableDescriptionAttribute("connpopup_placement_tr"),
            PopupPlacement.BottomLeft => new LocalizableDescriptionAttribute("connpopup_placement_bl"),
            PopupPlacement.BottomCenter => new LocalizableDescriptionAttribute("connpopup_placement_bc"),
            PopupPlacement.BottomRight => new LocalizableDescriptionAttribute("connpopup_placement_br"),
            _ => default,
        };
    }

    /// <summary>
    /// Returns the raw key typed as object, for example "connpopup_placement_tl" for TopLeft.
    /// Unnamed values give null.
    /// </summary>
    public static object? GetLocalizableDescription(this PopupPlacement value)
    {
        return value switch
        {
            PopupPlacement.TopLeft => "connpopup_placement_tl",
            PopupPlacement.TopCenter => "connpopup_placement_tc",
            PopupPlacement.TopRight => "connpopup_placement_tr",
            PopupPlacement.BottomLeft => "connpopup_placement_bl",
            PopupPlacement.BottomCenter => "connpopup_placement_bc",
            PopupPlacement.BottomRight => "connpopup_placement_br",
            _ => default,
        };
    }

    /// <summary>
    /// Named members pass their key to Loc.Resolve each time this is called. Unnamed values get the
    /// literal text "&lt;null&gt;" and never reach Loc.Resolve.
    /// </summary>
    public static string GetLocalizedDescription(this PopupPlacement value)
    {
        return value switch
        {
            PopupPlacement.TopLeft => Loc.Resolve("connpopup_placement_tl"),
            PopupPlacement.TopCenter => Loc.Resolve("connpopup_placement_tc"),
            PopupPlacement.TopRight => Loc.Resolve("connpopup_placement_tr"),
            PopupPlacement.BottomLeft => Loc.Resolve("connpopup_placement_bl"),
            PopupPlacement.BottomCenter => Loc.Resolve("connpopup_placement_bc"),
            PopupPlacement.BottomRight => Loc.Resolve("connpopup_placement_br"),
            _ => "<null>",
        };
    }

    /// <summary>
    /// Uses nameof for named members and falls back to Enum.ToString for anything else.
    /// </summary>
    public static string ToStringFast(this PopupPlacement value)
    {
        return value switch
        {
            PopupPlacement.TopLeft => nameof(PopupPlacement.TopLeft),
            PopupPlacement.TopCenter => nameof(PopupPlacement.TopCenter),
            PopupPlacement.TopRight => nameof(PopupPlacement.TopRight),
            PopupPlacement.BottomLeft => nameof(PopupPlacement.BottomLeft),
            PopupPlacement.BottomCenter => nameof(PopupPlacement.BottomCenter),
            PopupPlacement.BottomRight => nameof(PopupPlacement.BottomRight),
            _ => value.ToString(),
        };
    }

    public static bool IsDefined(this PopupPlacement value)
    {
        return value is PopupPlacement.TopLeft or PopupPlacement.TopCenter or PopupPlacement.TopRight or PopupPlacement.BottomLeft or PopupPlacement.BottomCenter or PopupPlacement.BottomRight;
    }

    /// <summary>
    /// Exact, case-sensitive name match: "topleft" and numeric text both give false, unlike
    /// TryParse.
    /// </summary>
    public static bool IsDefined(string name)
    {
        return name switch
        {
            nameof(PopupPlacement.TopLeft) => true,
            nameof(PopupPlacement.TopCenter) => true,
            nameof(PopupPlacement.TopRight) => true,
            nameof(PopupPlacement.BottomLeft) => true,
            nameof(PopupPlacement.BottomCenter) => true,
            nameof(PopupPlacement.BottomRight) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Checks names first, then integer text. With ignoreCase true, "bottomright" gives
    /// BottomRight; with ignoreCase false it is not an integer either, so the result is false.
    /// Integer text is cast without a range check, so confirm the result with IsDefined(value).
    /// </summary>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PopupPlacement value, bool ignoreCase = false)
    {
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        switch (name)
        {
            case string _ when name.Equals(nameof(PopupPlacement.TopLeft), comparison):
                value = PopupPlacement.TopLeft;
                return true;
            case string _ when name.Equals(nameof(PopupPlacement.TopCenter), comparison):
                value = PopupPlacement.TopCenter;
                return true;
            case string _ when name.Equals(nameof(PopupPlacement.TopRight), comparison):
                value = PopupPlacement.TopRight;
                return true;
            case string _ when name.Equals(nameof(PopupPlacement.BottomLeft), comparison):
                value = PopupPlacement.BottomLeft;
                return true;
            case string _ when name.Equals(nameof(PopupPlacement.BottomCenter), comparison):
                value = PopupPlacement.BottomCenter;
                return true;
            case string _ when name.Equals(nameof(PopupPlacement.BottomRight), comparison):
                value = PopupPlacement.BottomRight;
                return true;
            case string _ when int.TryParse(name, out var number):
                value = (PopupPlacement)number;
                return true;
        }

        // Reached for null, non-matching text, and integers that overflow int. value is left as
        // the zero value, so only the return value says whether parsing worked.
        value = default;
        return false;
    }

    /// <summary>
    /// Builds a new array on each call, in the same order as GetNames.
    /// </summary>
    public static PopupPlacement[] GetValues()
    {
        return
        [
            PopupPlacement.TopLeft,
            PopupPlacement.TopCenter,
            PopupPlacement.TopRight,
            PopupPlacement.BottomLeft,
            PopupPlacement.BottomCenter,
            PopupPlacement.BottomRight,
        ];
    }

    public static string[] GetNames()
    {
        return
        [
            nameof(PopupPlacement.TopLeft),
            nameof(PopupPlacement.TopCenter),
            nameof(PopupPlacement.TopRight),
            nameof(PopupPlacement.BottomLeft),
            nameof(PopupPlacement.BottomCenter),
            nameof(PopupPlacement.BottomRight),
        ];
    }
}
