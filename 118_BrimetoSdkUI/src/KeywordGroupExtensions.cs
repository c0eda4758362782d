namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     Provides helper implementations to convert these types to <see cref="IKeywordGroup" />
    /// </summary>
    public static class KeywordGroupExtensions
    {
        /// <summary>
        ///     Wraps a <see cref="KeywordGroup" /> in an array.
        /// </summary>
        /// <param name="singleValue">The value to wrap.</param>
        /// <returns>A new array containing the <see cref="KeywordGroup" /> as the only element.</returns>
        public static IKeywordGroup[] ToArray(this KeywordGroup singleValue)
        {
            var retVal = new IKeywordGroup[1];
            retVal[0] = singleValue;
            return retVal;
        }

        /// <summary>
        ///     Convert an array of Keywords to a KeywordGroup.
        /// </summary>
        /// <param name="keywords">The array of Keywords.</param>
        /// <returns>A KeywordGroup with the array of Keywords.</returns>
        public static IKeywordGroup ToGroup(this IKeyword[] keywords)
        {
            return new KeywordGroup(keywords);
        }

        /// <summary>
        ///     Converts a single Keyword to a KeywordGroup with no description.
        /// </summary>
        /// <param name="keyword">The keyword to be converted.</param>
        /// <returns>A KeywordGroup containing one Keyword and no description.</returns>
        public static IKeywordGroup ToGroup(this IKeyword keyword)
        {
            return new KeywordGroup(keyword, null);
        }
    }
}
