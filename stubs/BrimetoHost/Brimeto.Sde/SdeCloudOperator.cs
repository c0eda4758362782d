// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): an operation that makes one cloud out of two.
using System.Collections.Generic;

namespace Brimeto.Sde
{
    public abstract class SdeCloudOperator
    {
        /// <summary>Whether the result's bounding box is computed again (the stand-in keeps no boxes).</summary>
        public bool RecomputeBoundingBox { get; set; } = true;

        internal abstract List<SdeXYZ> Apply(IReadOnlyList<SdeXYZ> first, IReadOnlyList<SdeXYZ> second);
    }
}
