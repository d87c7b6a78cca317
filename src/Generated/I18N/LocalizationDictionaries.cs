/*
 * Picks a string-to-string dictionary for a given language code, or returns null when the code has
 * no entry.
 */
using System.Collections.Generic;

namespace GalaxyBudsClient.Generated.I18N;

internal static partial class LocalizationDictionaries
{
    public static Dictionary<string, string>? GetByLangCode(string langCode)
    {
        // Matching is exact and case-sensitive, so "DE" or "de-DE" fall through to the null arm;
        // the @ prefix lets the keyword in be used as a member name.
        return langCode switch {
            "br" => br,
            "cn" => cn,
            "cz" => cz,
            "de" => de,
            "en" => en,
            "es" => es,
            "fa" => fa,
            "fr" => fr,
            "gr" => gr,
            "hu" => hu,
            "il" => il,
            "in" => @in,
            "it" => it,
            "ja" => ja,
            "ko" => ko,
            "nl" => nl,
            "pl" => pl,
            "pt" => pt,
            "ro" => ro,
            "ru" => ru,
            "sv" => sv,
            "tr" => tr,
            "tw" => tw,
            "ua" => ua,
            "vn" => vn,
            _ => null,
        };
    }
}
