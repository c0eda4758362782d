// Written from its callers in SsfFeatureReader: the SDK's GNSS construction model, which no file of the first commit holds.
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A track whose positions were keyed in.</summary>
    public class ManualTrackConstruction : Construction
    {
        public void SetCoordinates(List<Wgs84Position> positions) => OutputPositions = positions;

        public override void Recalculate() { }
    }
}
