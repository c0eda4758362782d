// The SDK's GNSS construction model, as SsfFeatureReader uses it.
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
