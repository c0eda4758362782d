// Stand-in for Brimeto.Vce.Piling.AsBuiltPileComparer of the host application's SDK: orders as-built piles by the time their piling started.
using System.Collections.Generic;

namespace Brimeto.Vce.Piling
{
    public class AsBuiltPileComparer : IComparer<PileResult>
    {
        public int Compare(PileResult x, PileResult y) => x.StartPilingTime.CompareTo(y.StartPilingTime);
    }
}
