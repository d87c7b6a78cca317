/*
 * Maps each BixbyLanguages member to its identifier name and to a locale tag such as "de-DE", and
 * maps names or numbers back to members. Every method is a hand-written switch or list over the
 * same ten members in the same order, so adding a member means editing each switch, GetValues,
 * GetNames and Length together.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GalaxyBudsClient.Model.Constants;

public static class BixbyLanguagesExtensions
{
	/// <summary>
	/// Equals the number of members in GetValues and GetNames; nothing computes it, so it must be
	/// updated by hand.
	/// </summary>
	public const int Length = 10;

	/// <summary>
	/// True for exactly the members that have a locale tag below; any other value, such as a cast
	/// integer, gives false.
	/// </summary>
	public static bool HasDescription(this BixbyLanguages value)
	{
		return value switch
		{
			BixbyLanguages.de => true,
			BixbyLanguages.enGb => true,
			BixbyLanguages.enUs => true,
			BixbyLanguages.es => true,
			BixbyLanguages.fr => true,
			BixbyLanguages.it => true,
			BixbyLanguages.kr => true,
			BixbyLanguages.br => true,
			BixbyLanguages.cn => true,
			BixbyLanguages.hu => true,
			_ => false,
		};
	}

	/// <summary>
	/// Creates a new DescriptionAttribute on each call, carrying the same text GetDescription
	/// returns, or null for unlisted values.
	/// </summary>
	public static System.ComponentModel.DescriptionAttribute? GetDescriptionAttribute(this BixbyLanguages value)
	{
		return value switch
		{
			BixbyLanguages.de => new System.ComponentModel.DescriptionAttribute("de-DE"),
			BixbyLanguages.enGb => new System.ComponentModel.DescriptionAttribute("en-GB"),
			BixbyLanguages.enUs => new System.ComponentModel.DescriptionAttribute("en-US"),
			BixbyLanguages.es => new System.ComponentModel.DescriptionAttribute("es-ES"),
			BixbyLanguages.fr => new System.ComponentModel.DescriptionAttribute("fr-FR"),
			BixbyLanguages.it => new System.ComponentModel.DescriptionAttribute("it-IT"),
			BixbyLanguages.kr => new System.ComponentModel.DescriptionAttribute("ko-KR"),
			BixbyLanguages.br => new System.ComponentModel.DescriptionAttribute("pt-BR"),
			BixbyLanguages.cn => new System.ComponentModel.DescriptionAttribute("zh-CN"),
			BixbyLanguages.hu => new System.ComponentModel.DescriptionAttribute("hu-HU"),
			_ => null,
		};
	}

	/// <summary>
	/// The tag is not built from the member name: kr gives "ko-KR", br gives "pt-BR" and cn gives
	/// "zh-CN".
	/// </summary>
	public static string? GetDescription(this BixbyLanguages value)
	{
		return value switch
		{
			BixbyLanguages.de => "de-DE",
			BixbyLanguages.enGb => "en-GB",
			BixbyLanguages.enUs => "en-US",
			BixbyLanguages.es => "es-ES",
			BixbyLanguages.fr => "fr-FR",
			BixbyLanguages.it => "it-IT",
			BixbyLanguages.kr => "ko-KR",
			BixbyLanguages.br => "pt-BR",
			BixbyLanguages.cn => "zh-CN",
			BixbyLanguages.hu => "hu-HU",
			_ => null,
		};
	}

	/// <summary>
	/// Unlisted values fall back to value.ToString(), which for a number with no member gives its
	/// digits, e.g. (BixbyLanguages)42 gives "42".
	/// </summary>
	public static string ToStringFast(this BixbyLanguages value)
	{
		return value switch
		{
			BixbyLanguages.de => "de",
			BixbyLanguages.enGb => "enGb",
			BixbyLanguages.enUs => "enUs",
			BixbyLanguages.es => "es",
			BixbyLanguages.fr => "fr",
			BixbyLanguages.it => "it",
			BixbyLanguages.kr => "kr",
			BixbyLanguages.br => "br",
			BixbyLanguages.cn => "cn",
			BixbyLanguages.hu => "hu",
			_ => value.ToString(),
		};
	}

	public static bool IsDefined(this BixbyLanguages value)
	{
		return value switch
		{
			BixbyLanguages.de => true,
			BixbyLanguages.enGb => true,
			BixbyLanguages.enUs => true,
			BixbyLanguages.es => true,
			BixbyLanguages.fr => true,
			BixbyLanguages.it => true,
			BixbyLanguages.kr => true,
			BixbyLanguages.br => true,
			BixbyLanguages.cn => true,
			BixbyLanguages.hu => true,
			_ => false,
		};
	}

	/// <summary>
	/// Compares case-sensitively against identifier names only, so "DE" or "de-DE" returns false.
	/// </summary>
	public static bool IsDefined(string name)
	{
		return name switch
		{
			"de" => true,
			"enGb" => true,
			"enUs" => true,
			"es" => true,
			"fr" => true,
			"it" => true,
			"kr" => true,
			"br" => true,
			"cn" => true,
			"hu" => true,
			_ => false,
		};
	}

	public static bool TryParse([NotNullWhen(true)] string? name, out BixbyLanguages value, bool ignoreCase = false)
	{
		// Ordinal comparison is culture-independent; with ignoreCase, "ENGB" parses to enGb.
		var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

		if (name is not null)
		{
			if (name.Equals("de", comparison)) { value = BixbyLanguages.de; return true; }
			if (name.Equals("enGb", comparison)) { value = BixbyLanguages.enGb; return true; }
			if (name.Equals("enUs", comparison)) { value = BixbyLanguages.enUs; return true; }
			if (name.Equals("es", comparison)) { value = BixbyLanguages.es; return true; }
			if (name.Equals("fr", comparison)) { value = BixbyLanguages.fr; return true; }
			if (name.Equals("it", comparison)) { value = BixbyLanguages.it; return true; }
			if (name.Equals("kr", comparison)) { value = BixbyLanguages.kr; return true; }
			if (name.Equals("br", comparison)) { value = BixbyLanguages.br; return true; }
			if (name.Equals("cn", comparison)) { value = BixbyLanguages.cn; return true; }
			if (name.Equals("hu", comparison)) { value = BixbyLanguages.hu; return true; }
			// Integer text is tried only after every name fails and is cast without a range check,
			// so "99" returns true with a value that IsDefined(value) reports as false.
			if (int.TryParse(name, out var number)) { value = (BixbyLanguages)number; return true; }
		}

		// Null input and unmatched text end here with de as the out value and false.
		value = BixbyLanguages.de;
		return false;
	}

	/// <summary>
	/// Returns a new array on each call, in the same order as GetNames, so index i in both refers
	/// to the same member.
	/// </summary>
	public static BixbyLanguages[] GetValues()
	{
		return new BixbyLanguages[]
		{
			BixbyLanguages.de,
			BixbyLanguages.enGb,
			BixbyLanguages.enUs,
			BixbyLanguages.es,
			BixbyLanguages.fr,
			BixbyLanguages.it,
			BixbyLanguages.kr,
			BixbyLanguages.br,
			BixbyLanguages.cn,
			BixbyLanguages.hu,
		};
	}

	public static string[] GetNames()
	{
		return new string[]
		{
			"de",
			"enGb",
			"enUs",
			"es",
			"fr",
			"it",
			"kr",
			"br",
			"cn",
			"hu",
		};
	}
}
