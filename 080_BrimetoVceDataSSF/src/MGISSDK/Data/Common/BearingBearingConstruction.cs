// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System;
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A point where the bearings from the first and the last of its positions cross.</summary>
    public class BearingBearingConstruction : CompoundConstruction
    {
        private readonly double firstBearing, secondBearing;

        /// <summary>
        /// Both bearings are converted to radians once, here.
        /// </summary>
        public BearingBearingConstruction(double first, Angle firstUnit, double second, Angle secondUnit)
        {
            firstBearing = ToRadians(first, firstUnit);
            secondBearing = ToRadians(second, secondUnit);
        }

        public override void Recalculate()
        {
            var input = InputPositions();
            // Output is reset first, so too few inputs or parallel bearings leave an empty list
            // rather than an old point.
            OutputPositions = new List<Wgs84Position>();
            if (input.Count < 2)
                return;
            var a = input[0];
            var b = input[input.Count - 1];
            // Flat offsets from a to b, east then north, with longitude scaled by cos of a's
            // latitude. Positions are taken as radians, since Math.Cos works in radians.
            double bx = (b.Longitude - a.Longitude) * EarthRadius * Math.Cos(a.Latitude);
            double by = (b.Latitude - a.Latitude) * EarthRadius;
            // Bearings run clockwise from north, so sin gives the east part and cos gives the
            // north part.
            double ax1 = Math.Sin(firstBearing), ay1 = Math.Cos(firstBearing);
            double bx1 = Math.Sin(secondBearing), by1 = Math.Cos(secondBearing);
            double det = ax1 * (-by1) - ay1 * (-bx1);
            // A near-zero determinant means the bearings are parallel and never cross.
            if (Math.Abs(det) < 1e-12)
                return;
            // t is the distance from a along the first bearing, and a negative t still adds a
            // point. Example: b 100 m east of a with bearings 45° and 315° gives t ≈ 70.7, which
            // puts the point 50 m east and 50 m north.
            double t = (bx * (-by1) - by * (-bx1)) / det;
            OutputPositions.Add(Offset(a, t * ax1, t * ay1, 0));
        }
    }
}
