using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides suggestions for a partially typed string.
    /// </summary>
    public interface IAutocompleteSuggestionStringService
    {
        /// <summary>
        /// Returns suggestions for the typed input as pairs of strings.
        /// </summary>
        IEnumerable<(string, string)> GetSuggestions(string input);
    }
}
