/*
 * Maps each member of the Models enum to a display string, two model-number strings and its member
 * name, and parses text back into a member, all through fixed switch tables. Every method lists
 * the same fourteen members. Adding a member to Models means adding an arm to each switch and an
 * entry to both arrays, and raising Length. Any other numeric value falls to each method's default
 * arm.
 */
namespace GalaxyBudsClient.Model.Constants;

public static class ModelsExtensions {
    /// <summary>
    /// Count of members in GetValues and GetNames. It is a literal, so nothing updates it when
    /// Models gains a member.
    /// </summary>
    public const int Length = 14;

    /// <summary>
    /// True for the fourteen listed members, including NULL, and false for any other value cast to
    /// Models. These are exactly the cases where GetModelMetadata and GetModelMetadataAttribute
    /// return non-null.
    /// </summary>
    public static bool HasModelMetadata(this Models value) => value switch {
        Models.NULL => true,
        Models.Buds => true,
        Models.BudsPlus => true,
        Models.BudsLive => true,
        Models.BudsPro => true,
        Models.Buds2 => true,
        Models.Buds2Pro => true,
        Models.BudsFe => true,
        Models.BudsCore => true,
        Models.Buds3 => true,
        Models.Buds3Pro => true,
        Models.Buds3Fe => true,
        Models.Buds4 => true,
        Models.Buds4Pro => true,
        _ => false,
    };

    /// <summary>
    /// Builds a new attribute object on every call, holding the same three strings as the matching
    /// GetModelMetadata tuple, so both tables have to be edited together. For Models.Buds the
    /// second and third strings are both R170. For the other products the second has an SM- prefix
    /// that the third lacks, e.g. BudsFe gives SM-R400N and R400N.
    /// </summary>
    public static GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute? GetModelMetadataAttribute(this Models value) => value switch {
        Models.NULL => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("","",""),
        Models.Buds => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds", "R170", "R170"),
        Models.BudsPlus => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds+", "SM-R175", "R175"),
        Models.BudsLive => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds Live", "SM-R180", "R180"),
        Models.BudsPro => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds Pro", "SM-R190", "R190"),
        Models.Buds2 => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds2", "SM-R177", "R177"),
        Models.Buds2Pro => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds2 Pro", "SM-R510", "R510"),
        Models.BudsFe => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds FE", "SM-R400N", "R400N"),
        Models.BudsCore => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds Core", "SM-R410", "R410"),
        Models.Buds3 => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds3", "SM-R530", "R530"),
        Models.Buds3Pro => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds3 Pro", "SM-R630", "R630"),
        Models.Buds3Fe => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds3 FE", "SM-R420", "R420"),
        Models.Buds4 => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds4", "SM-R540", "R540"),
        Models.Buds4Pro => new GalaxyBudsClient.Model.Attributes.ModelMetadataAttribute("Galaxy Buds4 Pro", "SM-R640", "R640"),
        _ => null,
    };

    /// <summary>
    /// Returns null only for values outside the listed members. Models.NULL yields a non-null
    /// tuple, so a null check by the caller does not filter out NULL.
    /// </summary>
    public static (string Name, string BtName, string ModelNumber)? GetModelMetadata(this Models value) => value switch {
        Models.NULL => ("","",""),
        Models.Buds => ("Galaxy Buds", "R170", "R170"),
        Models.BudsPlus => ("Galaxy Buds+", "SM-R175", "R175"),
        Models.BudsLive => ("Galaxy Buds Live", "SM-R180", "R180"),
        Models.BudsPro => ("Galaxy Buds Pro", "SM-R190", "R190"),
        Models.Buds2 => ("Galaxy Buds2", "SM-R177", "R177"),
        Models.Buds2Pro => ("Galaxy Buds2 Pro", "SM-R510", "R510"),
        Models.BudsFe => ("Galaxy Buds FE", "SM-R400N", "R400N"),
        Models.BudsCore => ("Galaxy Buds Core", "SM-R410", "R410"),
        Models.Buds3 => ("Galaxy Buds3", "SM-R530", "R530"),
        Models.Buds3Pro => ("Galaxy Buds3 Pro", "SM-R630", "R630"),
        Models.Buds3Fe => ("Galaxy Buds3 FE", "SM-R420", "R420"),
        Models.Buds4 => ("Galaxy Buds4", "SM-R540", "R540"),
        Models.Buds4Pro => ("Galaxy Buds4 Pro", "SM-R640", "R640"),
        _ => null,
    };

    /// <summary>
    /// Any value outside the listed members takes the default arm, where Enum.ToString formats it
    /// as its number, e.g. (Models)99 gives "99".
    /// </summary>
    public static string ToStringFast(this Models value) => value switch {
        Models.NULL => nameof(Models.NULL),
        Models.Buds => nameof(Models.Buds),
        Models.BudsPlus => nameof(Models.BudsPlus),
        Models.BudsLive => nameof(Models.BudsLive),
        Models.BudsPro => nameof(Models.BudsPro),
        Models.Buds2 => nameof(Models.Buds2),
        Models.Buds2Pro => nameof(Models.Buds2Pro),
        Models.BudsFe => nameof(Models.BudsFe),
        Models.BudsCore => nameof(Models.BudsCore),
        Models.Buds3 => nameof(Models.Buds3),
        Models.Buds3Pro => nameof(Models.Buds3Pro),
        Models.Buds3Fe => nameof(Models.Buds3Fe),
        Models.Buds4 => nameof(Models.Buds4),
        Models.Buds4Pro => nameof(Models.Buds4Pro),
        _ => value.ToString(),
    };

    /// <summary>
    /// Gives the same result as HasModelMetadata for every value, because both list the same
    /// fourteen members. They are separate switches and stay equal only if both are updated.
    /// </summary>
    public static bool IsDefined(this Models value) => value switch {
        Models.NULL => true,
        Models.Buds => true,
        Models.BudsPlus => true,
        Models.BudsLive => true,
        Models.BudsPro => true,
        Models.Buds2 => true,
        Models.Buds2Pro => true,
        Models.BudsFe => true,
        Models.BudsCore => true,
        Models.Buds3 => true,
        Models.Buds3Pro => true,
        Models.Buds3Fe => true,
        Models.Buds4 => true,
        Models.Buds4Pro => true,
        _ => false,
    };

    /// <summary>
    /// Uses the switch's exact, case-sensitive string matching. "budsplus" and numeric text such as
    /// "2" both return false here, while TryParse accepts them (the first only with ignoreCase). A
    /// null name falls to the default arm and gives false.
    /// </summary>
    public static bool IsDefined(string name) => name switch {
        nameof(Models.NULL) => true,
        nameof(Models.Buds) => true,
        nameof(Models.BudsPlus) => true,
        nameof(Models.BudsLive) => true,
        nameof(Models.BudsPro) => true,
        nameof(Models.Buds2) => true,
        nameof(Models.Buds2Pro) => true,
        nameof(Models.BudsFe) => true,
        nameof(Models.BudsCore) => true,
        nameof(Models.Buds3) => true,
        nameof(Models.Buds3Pro) => true,
        nameof(Models.Buds3Fe) => true,
        nameof(Models.Buds4) => true,
        nameof(Models.Buds4Pro) => true,
        _ => false,
    };

    /// <summary>
    /// Parses a member name or an integer. NotNullWhen(true) lets the compiler treat name as
    /// non-null after a true result. On failure value is Models.NULL, the same value a successful
    /// parse of "NULL" gives, so callers must check the return flag.
    /// </summary>
    public static bool TryParse(
        [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
        string? name,
        out Models value,
        bool ignoreCase = false) {
        // Ordinal comparison matches characters exactly, optionally folding case, without
        // depending on the current culture; e.g. "budsplus" with ignoreCase true matches BudsPlus.
        var comparer = ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal;

        // A null name skips every comparison and goes straight to the failure path.
        if (name is { } val) {
            if (val.Equals(nameof(Models.NULL), comparer)) {
                value = Models.NULL;
                return true;
            }
            if (val.Equals(nameof(Models.Buds), comparer)) {
                value = Models.Buds;
                return true;
            }
            if (val.Equals(nameof(Models.BudsPlus), comparer)) {
                value = Models.BudsPlus;
                return true;
            }
            if (val.Equals(nameof(Models.BudsLive), comparer)) {
                value = Models.BudsLive;
                return true;
            }
            if (val.Equals(nameof(Models.BudsPro), comparer)) {
                value = Models.BudsPro;
                return true;
            }
            if (val.Equals(nameof(Models.Buds2), comparer)) {
                value = Models.Buds2;
                return true;
            }
            if (val.Equals(nameof(Models.Buds2Pro), comparer)) {
                value = Models.Buds2Pro;
                return true;
            }
            if (val.Equals(nameof(Models.BudsFe), comparer)) {
                value = Models.BudsFe;
                return true;
            }
            if (val.Equals(nameof(Models.BudsCore), comparer)) {
                value = Models.BudsCore;
                return true;
            }
            if (val.Equals(nameof(Models.Buds3), comparer)) {
                value = Models.Buds3;
                return true;
            }
            if (val.Equals(nameof(Models.Buds3Pro), comparer)) {
                value = Models.Buds3Pro;
                return true;
            }
            if (val.Equals(nameof(Models.Buds3Fe), comparer)) {
                value = Models.Buds3Fe;
                return true;
            }
            if (val.Equals(nameof(Models.Buds4), comparer)) {
                value = Models.Buds4;
                return true;
            }
            if (val.Equals(nameof(Models.Buds4Pro), comparer)) {
                value = Models.Buds4Pro;
                return true;
            }
            // Runs only after every name has failed to match. It accepts any integer that
            // int.TryParse accepts, including a sign or surrounding whitespace, and casts it
            // without a range check: "99" returns true with (Models)99, for which IsDefined is
            // false.
            if (int.TryParse(name, out var _val)) {
                value = (Models) _val;
                return true;
            }
        }

        value = Models.NULL;
        return false;
    }

    /// <summary>
    /// Each call allocates a fresh array, so a caller may change it without affecting other
    /// callers. The order lines up with GetNames, so GetNames()[i] names GetValues()[i].
    /// </summary>
    public static Models[] GetValues() => [
        Models.NULL,
        Models.Buds,
        Models.BudsPlus,
        Models.BudsLive,
        Models.BudsPro,
        Models.Buds2,
        Models.Buds2Pro,
        Models.BudsFe,
        Models.BudsCore,
        Models.Buds3,
        Models.Buds3Pro,
        Models.Buds3Fe,
        Models.Buds4,
        Models.Buds4Pro,
    ];

    /// <summary>
    /// Holds the strings ToStringFast returns for these members, in GetValues order.
    /// IsDefined(string) and TryParse accept each entry.
    /// </summary>
    public static string[] GetNames() => [
        nameof(Models.NULL),
        nameof(Models.Buds),
        nameof(Models.BudsPlus),
        nameof(Models.BudsLive),
        nameof(Models.BudsPro),
        nameof(Models.Buds2),
        nameof(Models.Buds2Pro),
        nameof(Models.BudsFe),
        nameof(Models.BudsCore),
        nameof(Models.Buds3),
        nameof(Models.Buds3Pro),
        nameof(Models.Buds3Fe),
        nameof(Models.Buds4),
        nameof(Models.Buds4Pro),
    ];
}
