/*
 * Adapts Compare.SmartCompare to IComparer<string> so the natural-order comparison can be passed
 * to sorting APIs.
 */
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <inheritdoc />
    public class SmartStringComparer : IComparer<string>
    {
        /// <inheritdoc />
        public int Compare(string left, string right)
        {
           return Brimeto.Sdk.UI.Compare.SmartCompare(left, right);
        }
    }

}
