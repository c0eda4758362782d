// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using System.Linq;
using Brimeto.MGISSDK.Positions;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>One position: the mean of the logged positions.</summary>
    public class AveragePointConstruction : GNSSConstruction
    {
        public override void Recalculate()
        {
            OutputPositions = new List<Wgs84Position>();
            if (InputPositions.Count == 0)
                return;
            OutputPositions.Add(new Wgs84Position(InputPositions.Average(p => p.Latitude), InputPositions.Average(p => p.Longitude), InputPositions.Average(p => p.Altitude)));
        }
    }
}
