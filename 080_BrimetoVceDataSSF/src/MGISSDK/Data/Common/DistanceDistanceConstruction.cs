// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using System.Linq;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A point from two east/north offsets (metres) off its positions: the mean of the two offset points.</summary>
    public class DistanceDistanceConstruction : CompoundConstruction
    {
        private readonly double firstEast, firstNorth, secondEast, secondNorth;

        public DistanceDistanceConstruction(double firstEasting, Angle u1, double firstNorthing, Angle u2, double secondEasting, Angle u3, double secondNorthing, Angle u4, bool isCollinear)
        {
            firstEast = firstEasting;
            firstNorth = firstNorthing;
            secondEast = secondEasting;
            secondNorth = secondNorthing;
            IsCollinear = isCollinear;
        }

        public bool IsCollinear { get; }

        public override void Recalculate()
        {
            var input = InputPositions();
            OutputPositions = new List<Wgs84Position>();
            if (input.Count == 0)
                return;
            var mean = new Wgs84Position(input.Average(p => p.Latitude), input.Average(p => p.Longitude), input.Average(p => p.Height));
            OutputPositions.Add(Offset(mean, (firstEast + secondEast) / 2, (firstNorth + secondNorth) / 2, 0));
        }
    }
}
