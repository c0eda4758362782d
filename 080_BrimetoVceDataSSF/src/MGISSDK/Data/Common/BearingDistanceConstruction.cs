// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using System.Linq;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A point offset east, north and up (metres) from the mean of its positions.</summary>
    public class BearingDistanceConstruction : CompoundConstruction
    {
        private double east, north, up;

        public void SetOffset(double eastOffset, Angle eastUnit, double northOffset, Angle northUnit, double upOffset, Angle upUnit)
        {
            east = eastOffset;
            north = northOffset;
            up = upOffset;
        }

        public override void Recalculate()
        {
            var input = InputPositions();
            OutputPositions = new List<Wgs84Position>();
            if (input.Count == 0)
                return;
            var mean = new Wgs84Position(input.Average(p => p.Latitude), input.Average(p => p.Longitude), input.Average(p => p.Height));
            OutputPositions.Add(Offset(mean, east, north, up));
        }
    }
}
