/*
 * Provides switch-based helpers for the DeviceIds enum: a check and two lookups that map each
 * variant to its Models family, a fast name lookup, defined-value checks by value and by name, a
 * string parser, and fixed lists of all members and their names. Every method spells out the same
 * member list by hand, so the switches, the two arrays and Length must be edited together when a
 * member is added or removed. HasAssociatedModel, GetAssociatedModelAttribute and
 * GetAssociatedModel cover the same 51 members, every listed member except Unknown, so a true from
 * the first means the other two return non-null for that value. The class keeps no state apart
 * from one constant, no call depends on another having been made first, and the arrays and
 * attribute objects are built fresh on each call.
 */
using System;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants
{
    #region EnumExtension methods

    /// <summary>
    /// Static extension class over DeviceIds. The methods with a DeviceIds receiver are called as
    /// value.Method(), while IsDefined(string), TryParse, GetValues and GetNames take no receiver
    /// and are called through the class name, e.g. DeviceIdsExtensions.TryParse("Buds", out var
    /// id).
    /// </summary>
    public static class DeviceIdsExtensions
    {
        /// <summary>
        /// Number of members listed by GetValues and GetNames and accepted by both IsDefined
        /// overloads: Unknown plus the 51 members that have an associated model gives 52. It is not
        /// computed from those lists, so it has to be changed by hand with them. Being a const, its
        /// value is copied into calling code at compile time, so other assemblies see a new value
        /// only after they are rebuilt.
        /// </summary>
        public const int Length = 52;

        /// <summary>
        /// Returns true for exactly the 51 members that GetAssociatedModel and
        /// GetAssociatedModelAttribute map, and false for Unknown and for any value outside the
        /// list, such as an integer cast to DeviceIds. It allocates nothing, so it works as a cheap
        /// test before the lookups. When a member with a model is added, it has to go into all
        /// three switches, or this check and the lookups disagree.
        /// </summary>
        public static bool HasAssociatedModel(this DeviceIds value)
        {
            // The discard arm catches Unknown as well as any undeclared numeric value, so the
            // method never throws for an out-of-range enum value.
            return value switch
            {
                DeviceIds.Buds => true,
                DeviceIds.BudsUnknown => true,
                DeviceIds.BudsPlusBlue => true,
                DeviceIds.BudsPlusPink => true,
                DeviceIds.BudsPlusBlack => true,
                DeviceIds.BudsPlusWhite => true,
                DeviceIds.BudsPlusThomBrown => true,
                DeviceIds.BudsPlusRed => true,
                DeviceIds.BudsPlusDeepBlue => true,
                DeviceIds.BudsPlusOlympic => true,
                DeviceIds.BudsPlusPurple => true,
                DeviceIds.BudsLiveBlack => true,
                DeviceIds.BudsLiveWhite => true,
                DeviceIds.BudsLiveBronze => true,
                DeviceIds.BudsLiveRed => true,
                DeviceIds.BudsLiveBlue => true,
                DeviceIds.BudsLiveThomBrown => true,
                DeviceIds.BudsLiveGrey => true,
                DeviceIds.BudsProBlack => true,
                DeviceIds.BudsProSilver => true,
                DeviceIds.BudsProViolet => true,
                DeviceIds.BudsProWhite => true,
                DeviceIds.Buds2White => true,
                DeviceIds.Buds2Black => true,
                DeviceIds.Buds2Yellow => true,
                DeviceIds.Buds2Green => true,
                DeviceIds.Buds2Violet => true,
                DeviceIds.Buds2ThomBrown => true,
                DeviceIds.Buds2MaisonKitsune => true,
                DeviceIds.Buds2AbsoluteBlack => true,
                DeviceIds.Buds2Grey => true,
                DeviceIds.Buds2Unknown => true,
                DeviceIds.BudsCoreOnyx => true,
                DeviceIds.BudsCoreWhite => true,
                DeviceIds.Buds2ProUnknown => true,
                DeviceIds.Buds2ProGrey => true,
                DeviceIds.Buds2ProWhite => true,
                DeviceIds.Buds2ProViolet => true,
                DeviceIds.BudsFeGraphite => true,
                DeviceIds.BudsFeWhite => true,
                DeviceIds.Buds3Silver => true,
                DeviceIds.Buds3White => true,
                DeviceIds.Buds3ProSilver => true,
                DeviceIds.Buds3ProWhite => true,
                DeviceIds.Buds3FeSilver => true,
                DeviceIds.Buds3FeWhite => true,
                DeviceIds.Buds4Black => true,
                DeviceIds.Buds4White => true,
                DeviceIds.Buds4ProBlack => true,
                DeviceIds.Buds4ProWhite => true,
                DeviceIds.Buds4ProApricot => true,
                _ => false
            };
        }

        /// <summary>
        /// Maps each variant to a new AssociatedModelAttribute that wraps its Models family, e.g.
        /// BudsLiveBronze gives an attribute built from Models.BudsLive. It returns null for
        /// Unknown or unlisted values. A new instance is created on every call, so two calls for
        /// the same value return separate objects that are not equal by reference.
        /// </summary>
        public static AssociatedModelAttribute? GetAssociatedModelAttribute(this DeviceIds value)
        {
            // Several variants share one family here: all nine BudsPlus entries map to
            // Models.BudsPlus. The Unknown-suffixed entries such as BudsUnknown, Buds2Unknown and
            // Buds2ProUnknown map to their own family, Models.Buds, Models.Buds2 and
            // Models.Buds2Pro, rather than to null.
            return value switch
            {
                DeviceIds.Buds => new AssociatedModelAttribute(Models.Buds),
                DeviceIds.BudsUnknown => new AssociatedModelAttribute(Models.Buds),
                DeviceIds.BudsPlusBlue => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusPink => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusBlack => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusWhite => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusThomBrown => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusRed => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusDeepBlue => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusOlympic => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsPlusPurple => new AssociatedModelAttribute(Models.BudsPlus),
                DeviceIds.BudsLiveBlack => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveWhite => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveBronze => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveRed => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveBlue => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveThomBrown => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsLiveGrey => new AssociatedModelAttribute(Models.BudsLive),
                DeviceIds.BudsProBlack => new AssociatedModelAttribute(Models.BudsPro),
                DeviceIds.BudsProSilver => new AssociatedModelAttribute(Models.BudsPro),
                DeviceIds.BudsProViolet => new AssociatedModelAttribute(Models.BudsPro),
                DeviceIds.BudsProWhite => new AssociatedModelAttribute(Models.BudsPro),
                DeviceIds.Buds2White => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Black => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Yellow => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Green => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Violet => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2ThomBrown => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2MaisonKitsune => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2AbsoluteBlack => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Grey => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.Buds2Unknown => new AssociatedModelAttribute(Models.Buds2),
                DeviceIds.BudsCoreOnyx => new AssociatedModelAttribute(Models.BudsCore),
                DeviceIds.BudsCoreWhite => new AssociatedModelAttribute(Models.BudsCore),
                DeviceIds.Buds2ProUnknown => new AssociatedModelAttribute(Models.Buds2Pro),
                DeviceIds.Buds2ProGrey => new AssociatedModelAttribute(Models.Buds2Pro),
                DeviceIds.Buds2ProWhite => new AssociatedModelAttribute(Models.Buds2Pro),
                DeviceIds.Buds2ProViolet => new AssociatedModelAttribute(Models.Buds2Pro),
                DeviceIds.BudsFeGraphite => new AssociatedModelAttribute(Models.BudsFe),
                DeviceIds.BudsFeWhite => new AssociatedModelAttribute(Models.BudsFe),
                DeviceIds.Buds3Silver => new AssociatedModelAttribute(Models.Buds3),
                DeviceIds.Buds3White => new AssociatedModelAttribute(Models.Buds3),
                DeviceIds.Buds3ProSilver => new AssociatedModelAttribute(Models.Buds3Pro),
                DeviceIds.Buds3ProWhite => new AssociatedModelAttribute(Models.Buds3Pro),
                DeviceIds.Buds3FeSilver => new AssociatedModelAttribute(Models.Buds3Fe),
                DeviceIds.Buds3FeWhite => new AssociatedModelAttribute(Models.Buds3Fe),
                DeviceIds.Buds4Black => new AssociatedModelAttribute(Models.Buds4),
                DeviceIds.Buds4White => new AssociatedModelAttribute(Models.Buds4),
                DeviceIds.Buds4ProBlack => new AssociatedModelAttribute(Models.Buds4Pro),
                DeviceIds.Buds4ProWhite => new AssociatedModelAttribute(Models.Buds4Pro),
                DeviceIds.Buds4ProApricot => new AssociatedModelAttribute(Models.Buds4Pro),
                _ => null
            };
        }

        /// <summary>
        /// Returns the Models value for a variant, or null for Unknown and unlisted values. The
        /// value is typed as object, so callers must cast it back before use. It holds the same
        /// table as GetAssociatedModelAttribute without the wrapper object. For example,
        /// Buds3FeWhite gives Models.Buds3Fe and Buds3White gives Models.Buds3, so those two Buds3
        /// lines resolve to different families.
        /// </summary>
        public static object? GetAssociatedModel(this DeviceIds value)
        {
            // Arms are checked top to bottom, but each tests one distinct constant, so their order
            // does not change the result. The compiler rejects an arm whose constant an earlier
            // arm already handles, so no two listed members can share an underlying value.
            return value switch
            {
                DeviceIds.Buds => Models.Buds,
                DeviceIds.BudsUnknown => Models.Buds,
                DeviceIds.BudsPlusBlue => Models.BudsPlus,
                DeviceIds.BudsPlusPink => Models.BudsPlus,
                DeviceIds.BudsPlusBlack => Models.BudsPlus,
                DeviceIds.BudsPlusWhite => Models.BudsPlus,
                DeviceIds.BudsPlusThomBrown => Models.BudsPlus,
                DeviceIds.BudsPlusRed => Models.BudsPlus,
                DeviceIds.BudsPlusDeepBlue => Models.BudsPlus,
                DeviceIds.BudsPlusOlympic => Models.BudsPlus,
                DeviceIds.BudsPlusPurple => Models.BudsPlus,
                DeviceIds.BudsLiveBlack => Models.BudsLive,
                DeviceIds.BudsLiveWhite => Models.BudsLive,
                DeviceIds.BudsLiveBronze => Models.BudsLive,
                DeviceIds.BudsLiveRed => Models.BudsLive,
                DeviceIds.BudsLiveBlue => Models.BudsLive,
                DeviceIds.BudsLiveThomBrown => Models.BudsLive,
                DeviceIds.BudsLiveGrey => Models.BudsLive,
                DeviceIds.BudsProBlack => Models.BudsPro,
                DeviceIds.BudsProSilver => Models.BudsPro,
                DeviceIds.BudsProViolet => Models.BudsPro,
                DeviceIds.BudsProWhite => Models.BudsPro,
                DeviceIds.Buds2White => Models.Buds2,
                DeviceIds.Buds2Black => Models.Buds2,
                DeviceIds.Buds2Yellow => Models.Buds2,
                DeviceIds.Buds2Green => Models.Buds2,
                DeviceIds.Buds2Violet => Models.Buds2,
                DeviceIds.Buds2ThomBrown => Models.Buds2,
                DeviceIds.Buds2MaisonKitsune => Models.Buds2,
                DeviceIds.Buds2AbsoluteBlack => Models.Buds2,
                DeviceIds.Buds2Grey => Models.Buds2,
                DeviceIds.Buds2Unknown => Models.Buds2,
                DeviceIds.BudsCoreOnyx => Models.BudsCore,
                DeviceIds.BudsCoreWhite => Models.BudsCore,
                DeviceIds.Buds2ProUnknown => Models.Buds2Pro,
                DeviceIds.Buds2ProGrey => Models.Buds2Pro,
                DeviceIds.Buds2ProWhite => Models.Buds2Pro,
                DeviceIds.Buds2ProViolet => Models.Buds2Pro,
                DeviceIds.BudsFeGraphite => Models.BudsFe,
                DeviceIds.BudsFeWhite => Models.BudsFe,
                DeviceIds.Buds3Silver => Models.Buds3,
                DeviceIds.Buds3White => Models.Buds3,
                DeviceIds.Buds3ProSilver => Models.Buds3Pro,
                DeviceIds.Buds3ProWhite => Models.Buds3Pro,
                DeviceIds.Buds3FeSilver => Models.Buds3Fe,
                DeviceIds.Buds3FeWhite => Models.Buds3Fe,
                DeviceIds.Buds4Black => Models.Buds4,
                DeviceIds.Buds4White => Models.Buds4,
                DeviceIds.Buds4ProBlack => Models.Buds4Pro,
                DeviceIds.Buds4ProWhite => Models.Buds4Pro,
                DeviceIds.Buds4ProApricot => Models.Buds4Pro,
                _ => null
            };
        }

        /// <summary>
        /// Returns the declared member name for each listed value. It uses nameof, so the strings
        /// are fixed at compile time, follow renames, and avoid the run-time work of Enum.ToString;
        /// e.g. Buds2ProGrey gives "Buds2ProGrey". Unlike the model lookups, Unknown has its own
        /// arm here. Any value not listed falls through to Enum.ToString, so the result is never
        /// null.
        /// </summary>
        public static string ToStringFast(this DeviceIds value)
        {
            // The strings produced here are the same as the entries of GetNames and the names
            // TryParse accepts. As a result, each listed member's name from this method parses
            // back through TryParse to the same value, even with ignoreCase false.
            return value switch
            {
                DeviceIds.Unknown => nameof(DeviceIds.Unknown),
                DeviceIds.Buds => nameof(DeviceIds.Buds),
                DeviceIds.BudsUnknown => nameof(DeviceIds.BudsUnknown),
                DeviceIds.BudsPlusBlue => nameof(DeviceIds.BudsPlusBlue),
                DeviceIds.BudsPlusPink => nameof(DeviceIds.BudsPlusPink),
                DeviceIds.BudsPlusBlack => nameof(DeviceIds.BudsPlusBlack),
                DeviceIds.BudsPlusWhite => nameof(DeviceIds.BudsPlusWhite),
                DeviceIds.BudsPlusThomBrown => nameof(DeviceIds.BudsPlusThomBrown),
                DeviceIds.BudsPlusRed => nameof(DeviceIds.BudsPlusRed),
                DeviceIds.BudsPlusDeepBlue => nameof(DeviceIds.BudsPlusDeepBlue),
                DeviceIds.BudsPlusOlympic => nameof(DeviceIds.BudsPlusOlympic),
                DeviceIds.BudsPlusPurple => nameof(DeviceIds.BudsPlusPurple),
                DeviceIds.BudsLiveBlack => nameof(DeviceIds.BudsLiveBlack),
                DeviceIds.BudsLiveWhite => nameof(DeviceIds.BudsLiveWhite),
                DeviceIds.BudsLiveBronze => nameof(DeviceIds.BudsLiveBronze),
                DeviceIds.BudsLiveRed => nameof(DeviceIds.BudsLiveRed),
                DeviceIds.BudsLiveBlue => nameof(DeviceIds.BudsLiveBlue),
                DeviceIds.BudsLiveThomBrown => nameof(DeviceIds.BudsLiveThomBrown),
                DeviceIds.BudsLiveGrey => nameof(DeviceIds.BudsLiveGrey),
                DeviceIds.BudsProBlack => nameof(DeviceIds.BudsProBlack),
                DeviceIds.BudsProSilver => nameof(DeviceIds.BudsProSilver),
                DeviceIds.BudsProViolet => nameof(DeviceIds.BudsProViolet),
                DeviceIds.BudsProWhite => nameof(DeviceIds.BudsProWhite),
                DeviceIds.Buds2White => nameof(DeviceIds.Buds2White),
                DeviceIds.Buds2Black => nameof(DeviceIds.Buds2Black),
                DeviceIds.Buds2Yellow => nameof(DeviceIds.Buds2Yellow),
                DeviceIds.Buds2Green => nameof(DeviceIds.Buds2Green),
                DeviceIds.Buds2Violet => nameof(DeviceIds.Buds2Violet),
                DeviceIds.Buds2ThomBrown => nameof(DeviceIds.Buds2ThomBrown),
                DeviceIds.Buds2MaisonKitsune => nameof(DeviceIds.Buds2MaisonKitsune),
                DeviceIds.Buds2AbsoluteBlack => nameof(DeviceIds.Buds2AbsoluteBlack),
                DeviceIds.Buds2Grey => nameof(DeviceIds.Buds2Grey),
                DeviceIds.Buds2Unknown => nameof(DeviceIds.Buds2Unknown),
                DeviceIds.BudsCoreOnyx => nameof(DeviceIds.BudsCoreOnyx),
                DeviceIds.BudsCoreWhite => nameof(DeviceIds.BudsCoreWhite),
                DeviceIds.Buds2ProUnknown => nameof(DeviceIds.Buds2ProUnknown),
                DeviceIds.Buds2ProGrey => nameof(DeviceIds.Buds2ProGrey),
                DeviceIds.Buds2ProWhite => nameof(DeviceIds.Buds2ProWhite),
                DeviceIds.Buds2ProViolet => nameof(DeviceIds.Buds2ProViolet),
                DeviceIds.BudsFeGraphite => nameof(DeviceIds.BudsFeGraphite),
                DeviceIds.BudsFeWhite => nameof(DeviceIds.BudsFeWhite),
                DeviceIds.Buds3Silver => nameof(DeviceIds.Buds3Silver),
                DeviceIds.Buds3White => nameof(DeviceIds.Buds3White),
                DeviceIds.Buds3ProSilver => nameof(DeviceIds.Buds3ProSilver),
                DeviceIds.Buds3ProWhite => nameof(DeviceIds.Buds3ProWhite),
                DeviceIds.Buds3FeSilver => nameof(DeviceIds.Buds3FeSilver),
                DeviceIds.Buds3FeWhite => nameof(DeviceIds.Buds3FeWhite),
                DeviceIds.Buds4Black => nameof(DeviceIds.Buds4Black),
                DeviceIds.Buds4White => nameof(DeviceIds.Buds4White),
                DeviceIds.Buds4ProBlack => nameof(DeviceIds.Buds4ProBlack),
                DeviceIds.Buds4ProWhite => nameof(DeviceIds.Buds4ProWhite),
                DeviceIds.Buds4ProApricot => nameof(DeviceIds.Buds4ProApricot),
                _ => value.ToString()
            };
        }

        /// <summary>
        /// Reports whether a value is one of the 52 listed members, including Unknown, which
        /// HasAssociatedModel excludes. It compares only against constants, so a value made by
        /// casting an integer, for example through TryParse's numeric path, is true only when that
        /// integer equals a listed member's value.
        /// </summary>
        public static bool IsDefined(this DeviceIds value)
        {
            // Only the discard arm returns false. A member added to the enum must also get a true
            // arm here, or it is reported as undefined.
            return value switch
            {
                DeviceIds.Unknown => true,
                DeviceIds.Buds => true,
                DeviceIds.BudsUnknown => true,
                DeviceIds.BudsPlusBlue => true,
                DeviceIds.BudsPlusPink => true,
                DeviceIds.BudsPlusBlack => true,
                DeviceIds.BudsPlusWhite => true,
                DeviceIds.BudsPlusThomBrown => true,
                DeviceIds.BudsPlusRed => true,
                DeviceIds.BudsPlusDeepBlue => true,
                DeviceIds.BudsPlusOlympic => true,
                DeviceIds.BudsPlusPurple => true,
                DeviceIds.BudsLiveBlack => true,
                DeviceIds.BudsLiveWhite => true,
                DeviceIds.BudsLiveBronze => true,
                DeviceIds.BudsLiveRed => true,
                DeviceIds.BudsLiveBlue => true,
                DeviceIds.BudsLiveThomBrown => true,
                DeviceIds.BudsLiveGrey => true,
                DeviceIds.BudsProBlack => true,
                DeviceIds.BudsProSilver => true,
                DeviceIds.BudsProViolet => true,
                DeviceIds.BudsProWhite => true,
                DeviceIds.Buds2White => true,
                DeviceIds.Buds2Black => true,
                DeviceIds.Buds2Yellow => true,
                DeviceIds.Buds2Green => true,
                DeviceIds.Buds2Violet => true,
                DeviceIds.Buds2ThomBrown => true,
                DeviceIds.Buds2MaisonKitsune => true,
                DeviceIds.Buds2AbsoluteBlack => true,
                DeviceIds.Buds2Grey => true,
                DeviceIds.Buds2Unknown => true,
                DeviceIds.BudsCoreOnyx => true,
                DeviceIds.BudsCoreWhite => true,
                DeviceIds.Buds2ProUnknown => true,
                DeviceIds.Buds2ProGrey => true,
                DeviceIds.Buds2ProWhite => true,
                DeviceIds.Buds2ProViolet => true,
                DeviceIds.BudsFeGraphite => true,
                DeviceIds.BudsFeWhite => true,
                DeviceIds.Buds3Silver => true,
                DeviceIds.Buds3White => true,
                DeviceIds.Buds3ProSilver => true,
                DeviceIds.Buds3ProWhite => true,
                DeviceIds.Buds3FeSilver => true,
                DeviceIds.Buds3FeWhite => true,
                DeviceIds.Buds4Black => true,
                DeviceIds.Buds4White => true,
                DeviceIds.Buds4ProBlack => true,
                DeviceIds.Buds4ProWhite => true,
                DeviceIds.Buds4ProApricot => true,
                _ => false
            };
        }

        /// <summary>
        /// Checks a name with the switch's exact, case-sensitive string match: "Buds2Grey" is true,
        /// but "buds2grey" and " Buds2Grey" are false. A null name matches no constant and reaches
        /// the discard, so it gives false. Unlike TryParse, numeric text such as "1" is false here,
        /// because only names are listed. There is no ignore-case option; TryParse with ignoreCase
        /// true covers that need.
        /// </summary>
        public static bool IsDefined(string name)
        {
            // Each arm's nameof yields the same string that ToStringFast returns and GetNames
            // lists, so the three agree as long as they cover the same members.
            return name switch
            {
                nameof(DeviceIds.Unknown) => true,
                nameof(DeviceIds.Buds) => true,
                nameof(DeviceIds.BudsUnknown) => true,
                nameof(DeviceIds.BudsPlusBlue) => true,
                nameof(DeviceIds.BudsPlusPink) => true,
                nameof(DeviceIds.BudsPlusBlack) => true,
                nameof(DeviceIds.BudsPlusWhite) => true,
                nameof(DeviceIds.BudsPlusThomBrown) => true,
                nameof(DeviceIds.BudsPlusRed) => true,
                nameof(DeviceIds.BudsPlusDeepBlue) => true,
                nameof(DeviceIds.BudsPlusOlympic) => true,
                nameof(DeviceIds.BudsPlusPurple) => true,
                nameof(DeviceIds.BudsLiveBlack) => true,
                nameof(DeviceIds.BudsLiveWhite) => true,
                nameof(DeviceIds.BudsLiveBronze) => true,
                nameof(DeviceIds.BudsLiveRed) => true,
                nameof(DeviceIds.BudsLiveBlue) => true,
                nameof(DeviceIds.BudsLiveThomBrown) => true,
                nameof(DeviceIds.BudsLiveGrey) => true,
                nameof(DeviceIds.BudsProBlack) => true,
                nameof(DeviceIds.BudsProSilver) => true,
                nameof(DeviceIds.BudsProViolet) => true,
                nameof(DeviceIds.BudsProWhite) => true,
                nameof(DeviceIds.Buds2White) => true,
                nameof(DeviceIds.Buds2Black) => true,
                nameof(DeviceIds.Buds2Yellow) => true,
                nameof(DeviceIds.Buds2Green) => true,
                nameof(DeviceIds.Buds2Violet) => true,
                nameof(DeviceIds.Buds2ThomBrown) => true,
                nameof(DeviceIds.Buds2MaisonKitsune) => true,
                nameof(DeviceIds.Buds2AbsoluteBlack) => true,
                nameof(DeviceIds.Buds2Grey) => true,
                nameof(DeviceIds.Buds2Unknown) => true,
                nameof(DeviceIds.BudsCoreOnyx) => true,
                nameof(DeviceIds.BudsCoreWhite) => true,
                nameof(DeviceIds.Buds2ProUnknown) => true,
                nameof(DeviceIds.Buds2ProGrey) => true,
                nameof(DeviceIds.Buds2ProWhite) => true,
                nameof(DeviceIds.Buds2ProViolet) => true,
                nameof(DeviceIds.BudsFeGraphite) => true,
                nameof(DeviceIds.BudsFeWhite) => true,
                nameof(DeviceIds.Buds3Silver) => true,
                nameof(DeviceIds.Buds3White) => true,
                nameof(DeviceIds.Buds3ProSilver) => true,
                nameof(DeviceIds.Buds3ProWhite) => true,
                nameof(DeviceIds.Buds3FeSilver) => true,
                nameof(DeviceIds.Buds3FeWhite) => true,
                nameof(DeviceIds.Buds4Black) => true,
                nameof(DeviceIds.Buds4White) => true,
                nameof(DeviceIds.Buds4ProBlack) => true,
                nameof(DeviceIds.Buds4ProWhite) => true,
                nameof(DeviceIds.Buds4ProApricot) => true,
                _ => false
            };
        }
        
        /// <summary>
        /// Parses a member name, or failing that an integer, into DeviceIds. The out value is
        /// assigned on every path: the matched member on success, Unknown on failure. A false
        /// result and a successful parse of "Unknown" therefore both leave Unknown, and only the
        /// return value tells them apart. NotNullWhen(true) tells nullable analysis that name was
        /// non-null whenever true comes back; this holds because a null name only reaches the
        /// default branch.
        /// </summary>
        public static bool TryParse(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name,
            out DeviceIds value,
            bool ignoreCase = false)
        {
            // Ordinal matches the exact characters, and OrdinalIgnoreCase folds case without
            // culture rules. With ignoreCase true, "BUDSPROVIOLET" gives BudsProViolet. With the
            // default false, the same text fails every name check and then fails Int32.TryParse,
            // so the method returns false.
            var comparisonType = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            // Every case starts with the { } pattern, which matches only non-null strings. The
            // Equals guards therefore never see null, and a null name falls straight to default.
            switch (name)
            {
                // Cases are tried in order and the first guard that holds wins. Each guard
                // compares the whole string, so the order of the name cases would matter only if
                // two names were equal under the chosen comparison, and none of the listed names
                // are, even ignoring case.
                case { } when nameof(DeviceIds.Unknown).Equals(name, comparisonType):
                    value = DeviceIds.Unknown;
                    return true;
                
                // Buds is tested before longer names such as BudsUnknown and BudsPlusBlue. Equals
                // needs the full string, so "BudsUnknown" does not stop at this case.
                case { } when nameof(DeviceIds.Buds).Equals(name, comparisonType):
                    value = DeviceIds.Buds;
                    return true;
                
                case { } when nameof(DeviceIds.BudsUnknown).Equals(name, comparisonType):
                    value = DeviceIds.BudsUnknown;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusBlue).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusBlue;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusPink).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusPink;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusBlack).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusBlack;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusWhite).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusWhite;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusThomBrown).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusThomBrown;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusRed).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusRed;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusDeepBlue).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusDeepBlue;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusOlympic).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusOlympic;
                    return true;
                
                case { } when nameof(DeviceIds.BudsPlusPurple).Equals(name, comparisonType):
                    value = DeviceIds.BudsPlusPurple;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveBlack).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveBlack;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveWhite).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveWhite;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveBronze).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveBronze;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveRed).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveRed;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveBlue).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveBlue;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveThomBrown).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveThomBrown;
                    return true;
                
                case { } when nameof(DeviceIds.BudsLiveGrey).Equals(name, comparisonType):
                    value = DeviceIds.BudsLiveGrey;
                    return true;
                
                case { } when nameof(DeviceIds.BudsProBlack).Equals(name, comparisonType):
                    value = DeviceIds.BudsProBlack;
                    return true;
                
                case { } when nameof(DeviceIds.BudsProSilver).Equals(name, comparisonType):
                    value = DeviceIds.BudsProSilver;
                    return true;
                
                case { } when nameof(DeviceIds.BudsProViolet).Equals(name, comparisonType):
                    value = DeviceIds.BudsProViolet;
                    return true;
                
                case { } when nameof(DeviceIds.BudsProWhite).Equals(name, comparisonType):
                    value = DeviceIds.BudsProWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2White).Equals(name, comparisonType):
                    value = DeviceIds.Buds2White;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2Black).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Black;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2Yellow).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Yellow;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2Green).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Green;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2Violet).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Violet;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2ThomBrown).Equals(name, comparisonType):
                    value = DeviceIds.Buds2ThomBrown;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2MaisonKitsune).Equals(name, comparisonType):
                    value = DeviceIds.Buds2MaisonKitsune;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2AbsoluteBlack).Equals(name, comparisonType):
                    value = DeviceIds.Buds2AbsoluteBlack;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2Grey).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Grey;
                    return true;
                
                // Buds2Unknown is matched by name like any other member. It is a separate value
                // from Unknown, so parsing it gives Buds2Unknown and true, not the failure result.
                case { } when nameof(DeviceIds.Buds2Unknown).Equals(name, comparisonType):
                    value = DeviceIds.Buds2Unknown;
                    return true;
                
                case { } when nameof(DeviceIds.BudsCoreOnyx).Equals(name, comparisonType):
                    value = DeviceIds.BudsCoreOnyx;
                    return true;
                
                case { } when nameof(DeviceIds.BudsCoreWhite).Equals(name, comparisonType):
                    value = DeviceIds.BudsCoreWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2ProUnknown).Equals(name, comparisonType):
                    value = DeviceIds.Buds2ProUnknown;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2ProGrey).Equals(name, comparisonType):
                    value = DeviceIds.Buds2ProGrey;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2ProWhite).Equals(name, comparisonType):
                    value = DeviceIds.Buds2ProWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds2ProViolet).Equals(name, comparisonType):
                    value = DeviceIds.Buds2ProViolet;
                    return true;
                
                case { } when nameof(DeviceIds.BudsFeGraphite).Equals(name, comparisonType):
                    value = DeviceIds.BudsFeGraphite;
                    return true;
                
                case { } when nameof(DeviceIds.BudsFeWhite).Equals(name, comparisonType):
                    value = DeviceIds.BudsFeWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3Silver).Equals(name, comparisonType):
                    value = DeviceIds.Buds3Silver;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3White).Equals(name, comparisonType):
                    value = DeviceIds.Buds3White;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3ProSilver).Equals(name, comparisonType):
                    value = DeviceIds.Buds3ProSilver;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3ProWhite).Equals(name, comparisonType):
                    value = DeviceIds.Buds3ProWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3FeSilver).Equals(name, comparisonType):
                    value = DeviceIds.Buds3FeSilver;
                    return true;
                
                case { } when nameof(DeviceIds.Buds3FeWhite).Equals(name, comparisonType):
                    value = DeviceIds.Buds3FeWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds4Black).Equals(name, comparisonType):
                    value = DeviceIds.Buds4Black;
                    return true;
                
                case { } when nameof(DeviceIds.Buds4White).Equals(name, comparisonType):
                    value = DeviceIds.Buds4White;
                    return true;
                
                case { } when nameof(DeviceIds.Buds4ProBlack).Equals(name, comparisonType):
                    value = DeviceIds.Buds4ProBlack;
                    return true;
                
                case { } when nameof(DeviceIds.Buds4ProWhite).Equals(name, comparisonType):
                    value = DeviceIds.Buds4ProWhite;
                    return true;
                
                case { } when nameof(DeviceIds.Buds4ProApricot).Equals(name, comparisonType):
                    value = DeviceIds.Buds4ProApricot;
                    return true;

                // Reached only after no name matched. Int32.TryParse uses its default integer
                // style and the current culture, so text such as "5" or " -5 " is accepted, while
                // "5.0" and numbers outside the Int32 range are not. The parsed integer is cast to
                // DeviceIds without checking it against the listed members, so a true return from
                // this branch does not mean IsDefined holds. Callers that need a listed member can
                // check IsDefined after parsing.
                case { } when Int32.TryParse(name, out var parsedValue):
                    value = (DeviceIds)parsedValue;
                    return true;

                // Reached for null, empty or whitespace-only text, and for any text that is
                // neither a listed name under the chosen comparison nor a valid Int32.
                default:
                    // Every path must assign the out parameter before returning, so failure sets
                    // Unknown as well.
                    value = DeviceIds.Unknown;
                    return false;
            }
        }

        /// <summary>
        /// Returns a new array of all 52 listed members in the fixed order written below, starting
        /// with Unknown. The array is allocated on each call, so a caller may sort or change its
        /// copy without affecting other callers. Repeated calls in a loop allocate each time.
        /// </summary>
        public static DeviceIds[] GetValues()
        {
            // Index i here and index i in GetNames refer to the same member, so the two arrays can
            // be paired by position; e.g. index 0 is Unknown and "Unknown", and index 51 is
            // Buds4ProApricot and "Buds4ProApricot". The element count equals Length.
            return new[]
            {
                DeviceIds.Unknown,
                DeviceIds.Buds,
                DeviceIds.BudsUnknown,
                DeviceIds.BudsPlusBlue,
                DeviceIds.BudsPlusPink,
                DeviceIds.BudsPlusBlack,
                DeviceIds.BudsPlusWhite,
                DeviceIds.BudsPlusThomBrown,
                DeviceIds.BudsPlusRed,
                DeviceIds.BudsPlusDeepBlue,
                DeviceIds.BudsPlusOlympic,
                DeviceIds.BudsPlusPurple,
                DeviceIds.BudsLiveBlack,
                DeviceIds.BudsLiveWhite,
                DeviceIds.BudsLiveBronze,
                DeviceIds.BudsLiveRed,
                DeviceIds.BudsLiveBlue,
                DeviceIds.BudsLiveThomBrown,
                DeviceIds.BudsLiveGrey,
                DeviceIds.BudsProBlack,
                DeviceIds.BudsProSilver,
                DeviceIds.BudsProViolet,
                DeviceIds.BudsProWhite,
                DeviceIds.Buds2White,
                DeviceIds.Buds2Black,
                DeviceIds.Buds2Yellow,
                DeviceIds.Buds2Green,
                DeviceIds.Buds2Violet,
                DeviceIds.Buds2ThomBrown,
                DeviceIds.Buds2MaisonKitsune,
                DeviceIds.Buds2AbsoluteBlack,
                DeviceIds.Buds2Grey,
                DeviceIds.Buds2Unknown,
                DeviceIds.BudsCoreOnyx,
                DeviceIds.BudsCoreWhite,
                DeviceIds.Buds2ProUnknown,
                DeviceIds.Buds2ProGrey,
                DeviceIds.Buds2ProWhite,
                DeviceIds.Buds2ProViolet,
                DeviceIds.BudsFeGraphite,
                DeviceIds.BudsFeWhite,
                DeviceIds.Buds3Silver,
                DeviceIds.Buds3White,
                DeviceIds.Buds3ProSilver,
                DeviceIds.Buds3ProWhite,
                DeviceIds.Buds3FeSilver,
                DeviceIds.Buds3FeWhite,
                DeviceIds.Buds4Black,
                DeviceIds.Buds4White,
                DeviceIds.Buds4ProBlack,
                DeviceIds.Buds4ProWhite,
                DeviceIds.Buds4ProApricot
            };
        }

        /// <summary>
        /// Returns a new array of the 52 member names, built with nameof. Each name equals
        /// ToStringFast of the matching value and is accepted by TryParse and IsDefined(string).
        /// Each call allocates a fresh array that belongs to the caller.
        /// </summary>
        public static string[] GetNames()
        {
            // Entries must stay in the same order as GetValues when edited, since that shared
            // index order is what lets a name be matched to its value by position.
            return new[]
            {
                nameof(DeviceIds.Unknown),
                nameof(DeviceIds.Buds),
                nameof(DeviceIds.BudsUnknown),
                nameof(DeviceIds.BudsPlusBlue),
                nameof(DeviceIds.BudsPlusPink),
                nameof(DeviceIds.BudsPlusBlack),
                nameof(DeviceIds.BudsPlusWhite),
                nameof(DeviceIds.BudsPlusThomBrown),
                nameof(DeviceIds.BudsPlusRed),
                nameof(DeviceIds.BudsPlusDeepBlue),
                nameof(DeviceIds.BudsPlusOlympic),
                nameof(DeviceIds.BudsPlusPurple),
                nameof(DeviceIds.BudsLiveBlack),
                nameof(DeviceIds.BudsLiveWhite),
                nameof(DeviceIds.BudsLiveBronze),
                nameof(DeviceIds.BudsLiveRed),
                nameof(DeviceIds.BudsLiveBlue),
                nameof(DeviceIds.BudsLiveThomBrown),
                nameof(DeviceIds.BudsLiveGrey),
                nameof(DeviceIds.BudsProBlack),
                nameof(DeviceIds.BudsProSilver),
                nameof(DeviceIds.BudsProViolet),
                nameof(DeviceIds.BudsProWhite),
                nameof(DeviceIds.Buds2White),
                nameof(DeviceIds.Buds2Black),
                nameof(DeviceIds.Buds2Yellow),
                nameof(DeviceIds.Buds2Green),
                nameof(DeviceIds.Buds2Violet),
                nameof(DeviceIds.Buds2ThomBrown),
                nameof(DeviceIds.Buds2MaisonKitsune),
                nameof(DeviceIds.Buds2AbsoluteBlack),
                nameof(DeviceIds.Buds2Grey),
                nameof(DeviceIds.Buds2Unknown),
                nameof(DeviceIds.BudsCoreOnyx),
                nameof(DeviceIds.BudsCoreWhite),
                nameof(DeviceIds.Buds2ProUnknown),
                nameof(DeviceIds.Buds2ProGrey),
                nameof(DeviceIds.Buds2ProWhite),
                nameof(DeviceIds.Buds2ProViolet),
                nameof(DeviceIds.BudsFeGraphite),
                nameof(DeviceIds.BudsFeWhite),
                nameof(DeviceIds.Buds3Silver),
                nameof(DeviceIds.Buds3White),
                nameof(DeviceIds.Buds3ProSilver),
                nameof(DeviceIds.Buds3ProWhite),
                nameof(DeviceIds.Buds3FeSilver),
                nameof(DeviceIds.Buds3FeWhite),
                nameof(DeviceIds.Buds4Black),
                nameof(DeviceIds.Buds4White),
                nameof(DeviceIds.Buds4ProBlack),
                nameof(DeviceIds.Buds4ProWhite),
                nameof(DeviceIds.Buds4ProApricot)
            };
        }
    }

    #endregion
}
