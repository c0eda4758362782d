using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Brimeto.Sdk.UI
{
    public static class StringEnumerableExtensions
    {
        /// <summary>
        /// Tries to retrieve the string that most matches the passed string and the percentage of it's length that it has been matched.
        /// If the string to match is empty then string.empty will be returned,
        /// if matching has been forced i.e the toMatch == "?" and the strings do not contain "?" then the first string will be returned.
        /// </summary>
        /// <param name="toSearch">The collection of strings to search through.</param>
        /// <param name="toMatch">The string to  attempt to match.</param>
        /// <param name="startsWith">If true then the match must start with the toMatch string otherwise we search anywhere in the string.</param>
        /// <returns>The best string match and how close that match is/100.</returns>
        [Pure]
        public static (string alias, double score) GetMostMatchingString([NotNull] this IEnumerable<string> toSearch, [NotNull] string toMatch, bool startsWith = true)
        {
            var other = toSearch.ToList();
            if (toMatch.Length == 0)
                return (string.Empty, 0);

            if (string.Equals(toMatch, StringTable.QuestionMark) && !other.Contains(StringTable.QuestionMark))
                return (other[0], 1);

            var matchedStrings = other.Where(a => startsWith ? a.StartsWith(toMatch) : a.Contains(toMatch)).Select(a => (value: a, percentageMatch: (double) toMatch.Length / a.Length));
            return matchedStrings.OrderBy(x => x.percentageMatch).LastOrDefault();
        }

        /// <summary>
        /// Efficiently check if the two enumerables of strings match or not.
        /// </summary>
        /// <param name="toCheck">The enumerable to examine.</param>
        /// <param name="validationStringsInOrder">Strings to validate against in the same order.</param>
        /// <returns>True if the two enumerables match else false.</returns>
        [Pure]
        public static bool CompareEnumerableToString<T>([NotNull] this IEnumerable<T> toCheck, params T[] validationStringsInOrder)
        {
            return toCheck.Count() == validationStringsInOrder.Length && toCheck.Select((k, b) => Equals(k, validationStringsInOrder[b])).All(x => x);
        }
    }
}
