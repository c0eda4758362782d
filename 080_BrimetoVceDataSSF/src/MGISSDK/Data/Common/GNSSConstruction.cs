// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A construction on logged GNSS positions.</summary>
    public abstract class GNSSConstruction : Construction
    {
        public List<GnssPosition> InputPositions { get; } = new List<GnssPosition>();

        public void AddInputPosition(GnssPosition position) => InputPositions.Add(position);
    }
}
