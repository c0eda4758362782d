// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System;
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A line or area along its positions, moved sideways (right of the direction of travel) and up.</summary>
    public class PathConstruction : CompoundConstruction
    {
        /// <summary>
        /// Stored as given; Recalculate applies it along each position's right-hand side, in the
        /// unit the offset function expects.
        /// </summary>
        private double perpendicular;
        private double vertical;

        public PathConstruction(bool isArea)
        {
            IsArea = isArea;
        }

        public bool IsArea { get; }

        public bool Collinear { get; private set; }

        public void SetPerpendicularOffset(double offset, Angle offsetUnit, double verticalOffset, Angle verticalUnit, bool collinear)
        {
            perpendicular = offset;
            vertical = verticalOffset;
            Collinear = collinear;
        }

        public override void Recalculate()
        {
            var input = InputPositions();
            var output = new List<Wgs84Position>();
            for (int i = 0; i < input.Count; i++)
            {
                // At the ends the index is clamped, so the direction is one-sided: with 3
                // positions, index 0 uses 0→1, index 1 uses 0→2 and index 2 uses 1→2.
                var from = input[Math.Max(0, i - 1)];
                var to = input[Math.Min(input.Count - 1, i + 1)];
                double north = (to.Latitude - from.Latitude) * EarthRadius;
                // Math.Cos takes radians, so Latitude is read as radians here.
                double east = (to.Longitude - from.Longitude) * EarthRadius * Math.Cos(input[i].Latitude);
                double length = Math.Sqrt(north * north + east * east);
                // The right of travel is the direction turned clockwise: heading north gives (east
                // 1, north 0). A zero length (one position, or repeated ones) moves nothing
                // sideways, but the vertical offset still applies.
                double rightEast = length > 0 ? north / length : 0;
                double rightNorth = length > 0 ? -east / length : 0;
                output.Add(Offset(input[i], rightEast * perpendicular, rightNorth * perpendicular, vertical));
            }
            OutputPositions = output;
        }
    }
}
