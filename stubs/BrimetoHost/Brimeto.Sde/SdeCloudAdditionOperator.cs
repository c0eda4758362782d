// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the union of two clouds (points of both).
using System.Collections.Generic;

namespace Brimeto.Sde
{
    public class SdeCloudAdditionOperator : SdeCloudOperator
    {
        internal override List<SdeXYZ> Apply(IReadOnlyList<SdeXYZ> first, IReadOnlyList<SdeXYZ> second)
        {
            var result = new List<SdeXYZ>(first);
            result.AddRange(second);
            return result;
        }
    }
}
