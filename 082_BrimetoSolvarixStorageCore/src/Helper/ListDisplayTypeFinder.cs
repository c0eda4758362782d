/*
 * Maps ListExtDisplayValueType values to and from their string names through a three-entry
 * dictionary that is rebuilt on every access to ListDisplayValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Helper
{
    public static class ListDisplayTypeFinder
    {
        private static Dictionary<ListExtDisplayValueType, String> ListDisplayValue
        {
            get
            {
                return new Dictionary<ListExtDisplayValueType, String>
                {
                    { ListExtDisplayValueType.Description, "Value" },
                    { ListExtDisplayValueType.KeyDescription, "KeyAndValue" },
                    { ListExtDisplayValueType.Key, "Key" },
                };
            }
        }

        /// <summary>
        /// The match ignores case, so "keyandvalue" gives KeyDescription; with no match,
        /// FirstOrDefault yields a pair whose Value is null, and the method falls back to
        /// Description.
        /// </summary>
        public static ListExtDisplayValueType GetListExtDisplayType(String s)
        {
            var result = ListDisplayValue.FirstOrDefault(r => r.Value.Equals(s, StringComparison.InvariantCultureIgnoreCase));
            if (!string.IsNullOrEmpty(result.Value))
            {
                return result.Key;
            }

            return ListExtDisplayValueType.Description;
        }

        /// <summary>
        /// Throws KeyNotFoundException for any value that is not one of the three entries.
        /// </summary>
        public static string GetListExtDisplayString(ListExtDisplayValueType displayType)
        {
            return ListDisplayValue[displayType];
        }
    }
}
