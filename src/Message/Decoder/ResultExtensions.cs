using System;
using System.Diagnostics.CodeAnalysis;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Message.Decoder;

    /// <summary>
    /// Provides extension methods for the <see cref="FitTestDecoder.Result"/> enum.
    /// </summary>
    public static class ResultExtensions
    {
        /// <summary>
        /// The number of members in the <see cref="FitTestDecoder.Result"/> enum.
        /// </summary>
        /// <remarks>The value is equal to the number of distinct, defined constants in the <see
        /// cref="FitTestDecoder.Result"/> enum.</remarks>
        public const int Length = 3;

        /// <summary>
        /// Determines whether the specified value has a description that can be localized.
        /// </summary>
        /// <param name="value">The value to evaluate, which may have a localizable description.</param>
        /// <returns>true if the value has a description that can be localized; otherwise, false.</returns>
        public static bool HasLocalizableDescription(this FitTestDecoder.Result value) => value switch {
            FitTestDecoder.Result.Bad => true,
            FitTestDecoder.Result.Good => true,
            FitTestDecoder.Result.TestFailed => true,
            _ => false
        };

        /// <summary>
        /// Returns the LocalizableDescriptionAttribute if one is available; otherwise, <see langword="null"/>.
        /// Use <see cref="HasLocalizableDescription"/> to check whether a LocalizableDescriptionAttribute is available.
        /// </summary>
        public static LocalizableDescriptionAttribute GetLocalizableDescriptionAttribute(this FitTestDecoder.Result value) => value switch
        {
            FitTestDecoder.Result.Bad => new LocalizableDescriptionAttribute("gft_bad"),
            FitTestDecoder.Result.Good => new LocalizableDescriptionAttribute("gft_good"),
            FitTestDecoder.Result.TestFailed => new LocalizableDescriptionAttribute("gft_fail"),
            _ => null!
        };

        /// <summary>
        /// Returns the localizable description if one is available.
        /// </summary>
        /// <remarks>
        /// The description follows a resource key convention. For example, the description for the <c>Bad</c> field is <c>"gft_bad"</c>.
        /// Hence, you would retrieve a resource string by accessing the <c>gft_bad</c> resource string key.
        /// </remarks>
        /// <returns>
        /// An object that represents the localizable description if one is available.  Otherwise, <see langword="null"/>.
        /// </returns>
        public static object GetLocalizableDescription(this FitTestDecoder.Result value) => value switch
        {
            FitTestDecoder.Result.Bad => "gft_bad",
            FitTestDecoder.Result.Good => "gft_good",
            FitTestDecoder.Result.TestFailed => "gft_fail",
            _ => null!
        };

        /// <summary>
        /// Returns the in-app text description if it exists, otherwise returns <c>"&lt;null&gt;"</c>.
        /// </summary>
        public static string GetLocalizedDescription(this FitTestDecoder.Result value) => value switch
        {
            FitTestDecoder.Result.Bad => Loc.Resolve("gft_bad"),
            FitTestDecoder.Result.Good => Loc.Resolve("gft_good"),
            FitTestDecoder.Result.TestFailed => Loc.Resolve("gft_fail"),
            _ => "<null>"
        };

        /// <summary>
        /// Converts the specified <see cref="FitTestDecoder.Result"/> value to its equivalent string representation.
        /// </summary>
        /// <param name="value">The <see cref="FitTestDecoder.Result"/> value to convert to its string representation.</param>
        /// <returns>The string representation of the specified <paramref name="value"/>.</returns>
        public static string ToStringFast(this FitTestDecoder.Result value) => value switch {
            FitTestDecoder.Result.Bad => "Bad",
            FitTestDecoder.Result.Good => "Good",
            FitTestDecoder.Result.TestFailed => "TestFailed",
            _ => value.ToString()
        };

        /// <summary>
        /// Determines whether the specified value is a valid, defined value of <see cref="FitTestDecoder.Result"/>.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <returns>
        /// <see langword="true"/> if the value is valid; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool IsDefined(this FitTestDecoder.Result value) => value switch {
            FitTestDecoder.Result.Bad => true,
            FitTestDecoder.Result.Good => true,
            FitTestDecoder.Result.TestFailed => true,
            _ => false
        };

        /// <summary>
        /// Determines whether the specified name is a defined name of <see cref="FitTestDecoder.Result"/>.
        /// </summary>
        /// <param name="name">The name to validate.</param>
        /// <returns>
        /// <see langword="true"/> if the name is defined; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool IsDefined(string name) => name switch {
            "Bad" => true,
            "Good" => true,
            "TestFailed" => true,
            _ => false
        };

        /// <summary>
        /// Converts the string representation of a <see cref="FitTestDecoder.Result"/> or its numeric value 
        /// to its <see cref="FitTestDecoder.Result"/> equivalent. A return value indicates whether the operation succeeded.
        /// </summary>
        /// <param name="name">The string representation or the numeric value to parse.</param>
        /// <param name="value">
        /// When this method returns, contains the parsed <see cref="FitTestDecoder.Result"/>  or the default
        /// value if parsing failed. This parameter is passed uninitialized.
        /// </param>
        /// <param name="ignoreCase">If set to <c>true</c>, the comparison will ignore casing.</param>
        public static bool TryParse([NotNullWhen(true)] string? name, out FitTestDecoder.Result value, bool ignoreCase = false)
        {
            // Case-insensitive comparison applies only to the three names. Numeric input parses
            // the same whichever flag is passed, and "good" matches only when ignoreCase is true.
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            // Names are tried before numbers, so a string matching a name always returns that
            // member and never reaches int.TryParse.
            switch (name)
            {
                // Each case requires a non-null name, so null falls through to default and returns
                // false. This is what keeps the NotNullWhen(true) promise on name.
                case not null when name.Equals("Bad", comparison):
                    value = FitTestDecoder.Result.Bad;
                    return true;

                case not null when name.Equals("Good", comparison):
                    value = FitTestDecoder.Result.Good;
                    return true;

                case not null when name.Equals("TestFailed", comparison):
                    value = FitTestDecoder.Result.TestFailed;
                    return true;

                // Any string int.TryParse accepts succeeds here, including numbers outside the
                // three members. For example, "42" yields (Result)42 and true, while IsDefined
                // then reports false for it. int.TryParse also allows surrounding whitespace and a
                // sign, so " 1" parses, whereas " Good" matches no name.
                case not null when int.TryParse(name, out int parsed):
                    value = (FitTestDecoder.Result)parsed;
                    return true;

                default:
                    // On failure value holds the enum's numeric zero, whichever member that is.
                    // Callers should rely on the return value rather than on value.
                    value = default;
                    return false;
            }
        }

        /// <summary>
        /// Retrieves the stored <see cref="FitTestDecoder.Result"/> values.
        /// </summary>
        /// <returns>The <see cref="FitTestDecoder.Result"/> values.</returns>
        public static FitTestDecoder.Result[] GetValues() => [FitTestDecoder.Result.Bad, FitTestDecoder.Result.Good, FitTestDecoder.Result.TestFailed];

        /// <summary>
        /// Retrieves the stored <see cref="FitTestDecoder.Result"/> names.
        /// </summary>
        /// <returns>The <see cref="FitTestDecoder.Result"/> names.</returns>
        public static string[] GetNames() => ["Bad", "Good", "TestFailed"];
    }
