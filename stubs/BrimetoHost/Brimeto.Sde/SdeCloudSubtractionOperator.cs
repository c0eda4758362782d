// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the points of the first cloud that are not in the
// second (no point of the second within the tolerance).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sde
{
    public class SdeCloudSubtractionOperator : SdeCloudOperator
    {
        private readonly double tolerance;

        public SdeCloudSubtractionOperator(ProgressionDelegate progress = null, double tolerance = 0)
        {
            this.tolerance = tolerance;
        }

        internal override List<SdeXYZ> Apply(IReadOnlyList<SdeXYZ> first, IReadOnlyList<SdeXYZ> second)
        {
            if (tolerance <= 0)
            {
                var removed = new HashSet<(double, double, double)>(second.Select(p => (p.X, p.Y, p.Z)));
                return first.Where(p => !removed.Contains((p.X, p.Y, p.Z))).ToList();
            }
            double squared = tolerance * tolerance;
            return first.Where(p => !second.Any(q => (p.X - q.X) * (p.X - q.X) + (p.Y - q.Y) * (p.Y - q.Y) + (p.Z - q.Z) * (p.Z - q.Z) <= squared)).ToList();
        }
    }
}
