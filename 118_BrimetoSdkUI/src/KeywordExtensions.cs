/*
 * Compares two keywords by their values while ignoring letter case.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public static class KeywordExtensions
    {
        public static bool IsEqualTo(this IKeyword keyword1, IKeyword keyword2)
        {
            if(keyword2 == null)
            {
                return false;
            }
            // Both values are lowercased with the current culture before being compared.
            return keyword1.Value.ToLower().Equals(keyword2.Value.ToLower());
        }
    }
}
