/*
 * Maps each of the five Themes members to a localization key, and maps some of them to a platform
 * requirement or an ignore-data-member flag; it also converts between values and names. Only
 * DarkMica carries a platform requirement (Windows, minimum version 22_000), and only System
 * carries the ignore-data-member flag. The Has* methods answer with `is` patterns while the Get*
 * methods build the data in separate switches, so both sides must change together.
 * GetLocalizedDescription is the only method that looks up text, through Loc.Resolve.
 */
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using System;

namespace GalaxyBudsClient.Model.Constants;

public static class ThemesExtensions
{
    /// <summary>
    /// Must equal the five entries in GetValues and GetNames.
    /// </summary>
    public const int Length = 5;

    public static bool HasLocalizableDescription(this Themes value)
    {
        return value is Themes.Light or Themes.Dark or Themes.DarkBlur or Themes.DarkMica or Themes.System;
    }

    /// <summary>
    /// Creates a new attribute per call holding the key, for example "darkmode_system" for System.
    /// Unnamed values give null.
    /// </summary>
    public static LocalizableDescriptionAttribute? GetLocalizableDescriptionAttribute(this Themes value)
    {
        return value switch
        {
            Themes.Light => new LocalizableDescriptionAttribute("darkmode_disabled"),
            Themes.Dark => new LocalizableDescriptionAttribute("darkmode_enabled"),
            Themes.DarkBlur => new LocalizableDescriptionAttribute("darkmode_blur_enabled"),
            Themes.DarkMica => new LocalizableDescriptionAttribute("darkmode_mica_enabled"),
            Themes.System => new LocalizableDescriptionAttribute("darkmode_system"),
            _ => default,
        };
    }

    /// <summary>
    /// Returns the raw key typed as object, for example "darkmode_disabled" for Light. Unnamed
    /// values give null.
    /// </summary>
    public static object? GetLocalizableDescription(this Themes value)
    {
        return value switch
        {
            Themes.Light => "darkmode_disabled",
            Themes.Dark => "darkmode_enabled",
            Themes.DarkBlur => "darkmode_blur_enabled",
            Themes.DarkMica => "darkmode_mica_enabled",
            Themes.System => "darkmode_system",
            _ => default,
        };
    }

    /// <summary>
    /// Resolves the key on every call for named members. Unnamed values get "&lt;null&gt;" without
    /// calling Loc.Resolve.
    /// </summary>
    public static string GetLocalizedDescription(this Themes value)
    {
        return value switch
        {
            Themes.Light => Loc.Resolve("darkmode_disabled"),
            Themes.Dark => Loc.Resolve("darkmode_enabled"),
            Themes.DarkBlur => Loc.Resolve("darkmode_blur_enabled"),
            Themes.DarkMica => Loc.Resolve("darkmode_mica_enabled"),
            Themes.System => Loc.Resolve("darkmode_system"),
            _ => "<null>",
        };
    }

    public static bool HasRequiresPlatform(this Themes value)
    {
        return value is Themes.DarkMica;
    }

    /// <summary>
    /// Only DarkMica produces an attribute, built anew on each call; every other value gives null.
    /// </summary>
    public static RequiresPlatformAttribute? GetRequiresPlatformAttribute(this Themes value)
    {
        return value switch
        {
            Themes.DarkMica => new RequiresPlatformAttribute(PlatformUtils.Platforms.Windows, 22_000),
            _ => default,
        };
    }

    /// <summary>
    /// Returns the same data as the attribute, as a nullable tuple whose parts are typed as object,
    /// so callers must cast the platform and the 22_000 back. Every value but DarkMica gives null.
    /// </summary>
    public static (object platform, object minVersion)? GetRequiresPlatform(this Themes value)
    {
        return value switch
        {
            Themes.DarkMica => (PlatformUtils.Platforms.Windows, 22_000),
            _ => default,
        };
    }

    /// <summary>
    /// Only System reports the flag.
    /// </summary>
    public static bool HasIgnoreDataMember(this Themes value)
    {
        return value is Themes.System;
    }

    public static string ToStringFast(this Themes value)
    {
        return value switch
        {
            Themes.Light => nameof(Themes.Light),
            Themes.Dark => nameof(Themes.Dark),
            Themes.DarkBlur => nameof(Themes.DarkBlur),
            Themes.DarkMica => nameof(Themes.DarkMica),
            Themes.System => nameof(Themes.System),
            _ => value.ToString(),
        };
    }

    public static bool IsDefined(this Themes value)
    {
        return value is Themes.Light or Themes.Dark or Themes.DarkBlur or Themes.DarkMica or Themes.System;
    }

    public static bool IsDefined(string name)
    {
        return name switch
        {
            nameof(Themes.Light) => true,
            nameof(Themes.Dark) => true,
            nameof(Themes.DarkBlur) => true,
            nameof(Themes.DarkMica) => true,
            nameof(Themes.System) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Each arm compares whole strings, so "Dark" never captures "DarkBlur" even though it is a
    /// prefix. With ignoreCase true, "darkblur" gives DarkBlur. Integer text is cast without a
    /// range check, so use IsDefined(value) to confirm it.
    /// </summary>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out Themes value, bool ignoreCase = false)
    {
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        switch (name)
        {
            case string _ when name.Equals(nameof(Themes.Light), comparison):
                value = Themes.Light;
                return true;
            case string _ when name.Equals(nameof(Themes.Dark), comparison):
                value = Themes.Dark;
                return true;
            case string _ when name.Equals(nameof(Themes.DarkBlur), comparison):
                value = Themes.DarkBlur;
                return true;
            case string _ when name.Equals(nameof(Themes.DarkMica), comparison):
                value = Themes.DarkMica;
                return true;
            case string _ when name.Equals(nameof(Themes.System), comparison):
                value = Themes.System;
                return true;
            case string _ when int.TryParse(name, out var number):
                value = (Themes)number;
                return true;
        }

        // Reached for null, non-matching text or int overflow. value is left as the zero value.
        value = default;
        return false;
    }

    /// <summary>
    /// Builds a new array on each call; index i matches GetNames()[i].
    /// </summary>
    public static Themes[] GetValues()
    {
        return
        [
            Themes.Light,
            Themes.Dark,
            Themes.DarkBlur,
            Themes.DarkMica,
            Themes.System,
        ];
    }

    public static string[] GetNames()
    {
        return
        [
            nameof(Themes.Light),
            nameof(Themes.Dark),
            nameof(Themes.DarkBlur),
            nameof(Themes.DarkMica),
            nameof(Themes.System),
        ];
    }
}
