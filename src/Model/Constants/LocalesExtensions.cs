/*
 * Maps each named Locales member to a display description, an ignore-data-member flag and its
 * member name, and parses names or integer text back into values, all without reflection. Every
 * method repeats the same 26 members in the same order. Adding, removing or renaming a member
 * means updating each switch, each `is` pattern, both arrays and Length together, or the methods
 * will disagree. Description text and name text differ: GetDescription gives "English" for
 * Locales.en while ToStringFast gives "en", and TryParse and IsDefined(string) accept only the
 * name.
 */
using System;
using System.ComponentModel;

namespace GalaxyBudsClient.Model.Constants;

/// <summary>
/// Holds no state, so each result depends only on the arguments passed in.
/// </summary>
public static class LocalesExtensions
{
    /// <summary>
    /// A hand-kept count of the entries in GetValues and GetNames (en through custom, 26 in all),
    /// so it must change whenever those arrays change.
    /// </summary>
    public const int Length = 26;

    /// <summary>
    /// True for each of the 26 named members, since every one has a description. Only a value cast
    /// from an unnamed integer gives false, which is exactly when GetDescriptionAttribute and
    /// GetDescription return null.
    /// </summary>
    public static bool HasDescription(this Locales value)
    {
        return value is Locales.en or Locales.fa or Locales.de or Locales.es or Locales.br or Locales.pt or Locales.pl or Locales.it or Locales.ko or Locales.ja or Locales.ru or Locales.ua or Locales.cz or Locales.tr or Locales.cn or Locales.tw or Locales.in_ or Locales.vn or Locales.gr or Locales.ro or Locales.il or Locales.fr or Locales.hu or Locales.nl or Locales.sv or Locales.custom;
    }

    /// <summary>
    /// Builds a new DescriptionAttribute on every call instead of reading one from the enum field,
    /// so two calls never return the same object. Values with no named arm reach the discard arm
    /// and give null.
    /// </summary>
    public static DescriptionAttribute? GetDescriptionAttribute(this Locales value)
    {
        return value switch
        {
            Locales.en => new DescriptionAttribute("English"),
            Locales.fa => new DescriptionAttribute("Farsi(Persian)"),
            Locales.de => new DescriptionAttribute("German"),
            Locales.es => new DescriptionAttribute("Spanish"),
            Locales.br => new DescriptionAttribute("Portuguese Brazil"),
            Locales.pt => new DescriptionAttribute("Portuguese"),
            Locales.pl => new DescriptionAttribute("Polish"),
            Locales.it => new DescriptionAttribute("Italian"),
            Locales.ko => new DescriptionAttribute("Korean"),
            Locales.ja => new DescriptionAttribute("Japanese"),
            Locales.ru => new DescriptionAttribute("Russian"),
            Locales.ua => new DescriptionAttribute("Ukrainian"),
            Locales.cz => new DescriptionAttribute("Czech"),
            Locales.tr => new DescriptionAttribute("Turkish"),
            Locales.cn => new DescriptionAttribute("Chinese (Simplified)"),
            Locales.tw => new DescriptionAttribute("Chinese (Traditional)"),
            Locales.in_ => new DescriptionAttribute("Indonesian"),
            Locales.vn => new DescriptionAttribute("Vietnamese"),
            Locales.gr => new DescriptionAttribute("Greek"),
            Locales.ro => new DescriptionAttribute("Romanian"),
            Locales.il => new DescriptionAttribute("Hebrew"),
            Locales.fr => new DescriptionAttribute("French"),
            Locales.hu => new DescriptionAttribute("Hungarian"),
            Locales.nl => new DescriptionAttribute("Dutch"),
            Locales.sv => new DescriptionAttribute("Swedish"),
            Locales.custom => new DescriptionAttribute("custom_language.xaml"),
            _ => default,
        };
    }

    /// <summary>
    /// Gives the same text as GetDescriptionAttribute(...).Description without allocating an
    /// attribute. The two switches hold their strings separately, so a change to one must be copied
    /// to the other. Locales.custom yields "custom_language.xaml", a file name rather than a
    /// language name, and unnamed values give null.
    /// </summary>
    public static string? GetDescription(this Locales value)
    {
        return value switch
        {
            Locales.en => "English",
            Locales.fa => "Farsi(Persian)",
            Locales.de => "German",
            Locales.es => "Spanish",
            Locales.br => "Portuguese Brazil",
            Locales.pt => "Portuguese",
            Locales.pl => "Polish",
            Locales.it => "Italian",
            Locales.ko => "Korean",
            Locales.ja => "Japanese",
            Locales.ru => "Russian",
            Locales.ua => "Ukrainian",
            Locales.cz => "Czech",
            Locales.tr => "Turkish",
            Locales.cn => "Chinese (Simplified)",
            Locales.tw => "Chinese (Traditional)",
            Locales.in_ => "Indonesian",
            Locales.vn => "Vietnamese",
            Locales.gr => "Greek",
            Locales.ro => "Romanian",
            Locales.il => "Hebrew",
            Locales.fr => "French",
            Locales.hu => "Hungarian",
            Locales.nl => "Dutch",
            Locales.sv => "Swedish",
            Locales.custom => "custom_language.xaml",
            _ => default,
        };
    }

    /// <summary>
    /// Only Locales.custom reports the flag; every other value, named or not, gives false.
    /// </summary>
    public static bool HasIgnoreDataMember(this Locales value)
    {
        return value is Locales.custom;
    }

    /// <summary>
    /// Returns the identifier via nameof, so Locales.in_ yields "in_" with its underscore. Values
    /// with no named arm fall back to Enum.ToString. For every named member v,
    /// TryParse(ToStringFast(v), out x) gives x == v.
    /// </summary>
    public static string ToStringFast(this Locales value)
    {
        return value switch
        {
            Locales.en => nameof(Locales.en),
            Locales.fa => nameof(Locales.fa),
            Locales.de => nameof(Locales.de),
            Locales.es => nameof(Locales.es),
            Locales.br => nameof(Locales.br),
            Locales.pt => nameof(Locales.pt),
            Locales.pl => nameof(Locales.pl),
            Locales.it => nameof(Locales.it),
            Locales.ko => nameof(Locales.ko),
            Locales.ja => nameof(Locales.ja),
            Locales.ru => nameof(Locales.ru),
            Locales.ua => nameof(Locales.ua),
            Locales.cz => nameof(Locales.cz),
            Locales.tr => nameof(Locales.tr),
            Locales.cn => nameof(Locales.cn),
            Locales.tw => nameof(Locales.tw),
            Locales.in_ => nameof(Locales.in_),
            Locales.vn => nameof(Locales.vn),
            Locales.gr => nameof(Locales.gr),
            Locales.ro => nameof(Locales.ro),
            Locales.il => nameof(Locales.il),
            Locales.fr => nameof(Locales.fr),
            Locales.hu => nameof(Locales.hu),
            Locales.nl => nameof(Locales.nl),
            Locales.sv => nameof(Locales.sv),
            Locales.custom => nameof(Locales.custom),
            _ => value.ToString(),
        };
    }

    /// <summary>
    /// Tests the value against the same 26 members, so a value built by a cast, such as one from
    /// TryParse of numeric text, can be checked here before use.
    /// </summary>
    public static bool IsDefined(this Locales value)
    {
        return value is Locales.en or Locales.fa or Locales.de or Locales.es or Locales.br or Locales.pt or Locales.pl or Locales.it or Locales.ko or Locales.ja or Locales.ru or Locales.ua or Locales.cz or Locales.tr or Locales.cn or Locales.tw or Locales.in_ or Locales.vn or Locales.gr or Locales.ro or Locales.il or Locales.fr or Locales.hu or Locales.nl or Locales.sv or Locales.custom;
    }

    /// <summary>
    /// Exact, case-sensitive match on member names only. Unlike TryParse, it never ignores case or
    /// accepts numeric text, so "EN" and "0" both give false. A null name reaches the discard arm
    /// and also gives false.
    /// </summary>
    public static bool IsDefined(string name)
    {
        return name switch
        {
            nameof(Locales.en) => true,
            nameof(Locales.fa) => true,
            nameof(Locales.de) => true,
            nameof(Locales.es) => true,
            nameof(Locales.br) => true,
            nameof(Locales.pt) => true,
            nameof(Locales.pl) => true,
            nameof(Locales.it) => true,
            nameof(Locales.ko) => true,
            nameof(Locales.ja) => true,
            nameof(Locales.ru) => true,
            nameof(Locales.ua) => true,
            nameof(Locales.cz) => true,
            nameof(Locales.tr) => true,
            nameof(Locales.cn) => true,
            nameof(Locales.tw) => true,
            nameof(Locales.in_) => true,
            nameof(Locales.vn) => true,
            nameof(Locales.gr) => true,
            nameof(Locales.ro) => true,
            nameof(Locales.il) => true,
            nameof(Locales.fr) => true,
            nameof(Locales.hu) => true,
            nameof(Locales.nl) => true,
            nameof(Locales.sv) => true,
            nameof(Locales.custom) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Tries every name first, then integer text. With ignoreCase false, "EN" fails each name arm
    /// and is not an integer, so the result is false; with ignoreCase true it gives Locales.en. A
    /// null name matches no `case string` pattern and falls through to the failure path, which
    /// keeps the NotNullWhen(true) promise.
    /// </summary>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out Locales value, bool ignoreCase = false)
    {
        // Ordinal comparison works character by character, so matching does not depend on the
        // current culture.
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        switch (name)
        {
            case string _ when name.Equals(nameof(Locales.en), comparison):
                value = Locales.en;
                return true;
            case string _ when name.Equals(nameof(Locales.fa), comparison):
                value = Locales.fa;
                return true;
            case string _ when name.Equals(nameof(Locales.de), comparison):
                value = Locales.de;
                return true;
            case string _ when name.Equals(nameof(Locales.es), comparison):
                value = Locales.es;
                return true;
            case string _ when name.Equals(nameof(Locales.br), comparison):
                value = Locales.br;
                return true;
            case string _ when name.Equals(nameof(Locales.pt), comparison):
                value = Locales.pt;
                return true;
            case string _ when name.Equals(nameof(Locales.pl), comparison):
                value = Locales.pl;
                return true;
            case string _ when name.Equals(nameof(Locales.it), comparison):
                value = Locales.it;
                return true;
            case string _ when name.Equals(nameof(Locales.ko), comparison):
                value = Locales.ko;
                return true;
            case string _ when name.Equals(nameof(Locales.ja), comparison):
                value = Locales.ja;
                return true;
            case string _ when name.Equals(nameof(Locales.ru), comparison):
                value = Locales.ru;
                return true;
            case string _ when name.Equals(nameof(Locales.ua), comparison):
                value = Locales.ua;
                return true;
            case string _ when name.Equals(nameof(Locales.cz), comparison):
                value = Locales.cz;
                return true;
            case string _ when name.Equals(nameof(Locales.tr), comparison):
                value = Locales.tr;
                return true;
            case string _ when name.Equals(nameof(Locales.cn), comparison):
                value = Locales.cn;
                return true;
            case string _ when name.Equals(nameof(Locales.tw), comparison):
                value = Locales.tw;
                return true;
            case string _ when name.Equals(nameof(Locales.in_), comparison):
                value = Locales.in_;
                return true;
            case string _ when name.Equals(nameof(Locales.vn), comparison):
                value = Locales.vn;
                return true;
            case string _ when name.Equals(nameof(Locales.gr), comparison):
                value = Locales.gr;
                return true;
            case string _ when name.Equals(nameof(Locales.ro), comparison):
                value = Locales.ro;
                return true;
            case string _ when name.Equals(nameof(Locales.il), comparison):
                value = Locales.il;
                return true;
            case string _ when name.Equals(nameof(Locales.fr), comparison):
                value = Locales.fr;
                return true;
            case string _ when name.Equals(nameof(Locales.hu), comparison):
                value = Locales.hu;
                return true;
            case string _ when name.Equals(nameof(Locales.nl), comparison):
                value = Locales.nl;
                return true;
            case string _ when name.Equals(nameof(Locales.sv), comparison):
                value = Locales.sv;
                return true;
            case string _ when name.Equals(nameof(Locales.custom), comparison):
                value = Locales.custom;
                return true;
            // Reached only when no name matched. int.TryParse uses the default integer style and
            // the current culture, so surrounding white space and a leading sign are accepted: "
            // -1 " gives (Locales)(-1). The number is cast without being checked against the named
            // members, so a true result can carry a value for which IsDefined(value) is false.
            case string _ when int.TryParse(name, out var number):
                value = (Locales)number;
                return true;
        }

        // Reached for null, empty, non-matching text, and integer text too large for int. value
        // becomes the enum's zero value, so callers must rely on the return value, not on value.
        value = default;
        return false;
    }

    /// <summary>
    /// Builds a new array on each call, so callers may change it without affecting later calls.
    /// Index i lines up with GetNames()[i].
    /// </summary>
    public static Locales[] GetValues()
    {
        return
        [
            Locales.en,
            Locales.fa,
            Locales.de,
            Locales.es,
            Locales.br,
            Locales.pt,
            Locales.pl,
            Locales.it,
            Locales.ko,
            Locales.ja,
            Locales.ru,
            Locales.ua,
            Locales.cz,
            Locales.tr,
            Locales.cn,
            Locales.tw,
            Locales.in_,
            Locales.vn,
            Locales.gr,
            Locales.ro,
            Locales.il,
            Locales.fr,
            Locales.hu,
            Locales.nl,
            Locales.sv,
            Locales.custom,
        ];
    }

    /// <summary>
    /// Uses the same order as GetValues, so the two arrays can be paired by index. Each entry
    /// equals ToStringFast of the matching value.
    /// </summary>
    public static string[] GetNames()
    {
        return
        [
            nameof(Locales.en),
            nameof(Locales.fa),
            nameof(Locales.de),
            nameof(Locales.es),
            nameof(Locales.br),
            nameof(Locales.pt),
            nameof(Locales.pl),
            nameof(Locales.it),
            nameof(Locales.ko),
            nameof(Locales.ja),
            nameof(Locales.ru),
            nameof(Locales.ua),
            nameof(Locales.cz),
            nameof(Locales.tr),
            nameof(Locales.cn),
            nameof(Locales.tw),
            nameof(Locales.in_),
            nameof(Locales.vn),
            nameof(Locales.gr),
            nameof(Locales.ro),
            nameof(Locales.il),
            nameof(Locales.fr),
            nameof(Locales.hu),
            nameof(Locales.nl),
            nameof(Locales.sv),
            nameof(Locales.custom),
        ];
    }
}
