// Stands in for the obfuscator's table of hidden values that the view model reads its date and time separators from.
// The table is not written here: no value is decoded or put in its place, so every lookup fails.
using System;

namespace GARTEBEX.ViewModel
{
    internal static class EmbeddedResources
    {
        internal static char LookupInt(int index)
        {
            throw new NotSupportedException("The hidden value table is not in the first commit.");
        }
    }
}
