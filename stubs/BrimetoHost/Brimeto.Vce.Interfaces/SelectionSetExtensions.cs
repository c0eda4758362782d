// Stand-in for the host application's SDK's setting of a selection from any set of serial numbers (a HashSet<uint>, say).
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces
{
    public static class SelectionSetExtensions
    {
        /// <summary>Makes the serial numbers the selection, as Set does with a collection.</summary>
        public static void Set(this Brimeto.Vce.Core.ISelectionSetAlgebra selection, IEnumerable<uint> serialNumbers, bool notify)
            => selection.Set(serialNumbers.ToList(), notify);
    }
}
