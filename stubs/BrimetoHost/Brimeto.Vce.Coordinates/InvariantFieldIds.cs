// Stand-in for Brimeto.Vce.Coordinates.InvariantFieldIds of the host application's SDK: the ids of the query fields of points.
using System;

namespace Brimeto.Vce.Coordinates
{
    public static class InvariantFieldIds
    {
        /// <summary>A point's feature code.</summary>
        public static readonly Guid FeatureCode = new Guid("5b1e7c6e-2f4a-4a8e-9a41-100000000001");
    }
}
