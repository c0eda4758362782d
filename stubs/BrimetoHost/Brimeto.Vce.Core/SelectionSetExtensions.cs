// Stand-in for the host application's selection-set helpers (Brimeto.Vce.Core): a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Core
{
    public static class SelectionSetExtensions
    {
        /// <summary>The selection sets in name order (ignoring case).</summary>
        public static IEnumerable<StaticSelection> GetSortedGroupingArray(this IEnumerable<StaticSelection> selections)
            => selections.OrderBy(s => s.Name, StringComparer.CurrentCultureIgnoreCase).ToList();

        /// <summary>The names of the sets checked or partly checked (null), joined by ", " as a selection-set box shows them.</summary>
        public static string GetGroupingString(this IEnumerable<(string SelectionSetName, bool? Checked)> groupings)
            => string.Join(", ", groupings.Where(g => g.Checked != false).Select(g => g.SelectionSetName));
    }
}
