// Stand-in for Brimeto.Vce.Coordinates.KeyedIn of the host application's SDK: a coordinate typed in by the user:
// a north/east pair, an elevation and an ellipsoid height, each with its quality, and when it was typed.
using System;

namespace Brimeto.Vce.Coordinates
{
    public class KeyedIn : GridCoordinate
    {
        public KeyedIn(CoordSystem system, double northing, double easting, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality,
            double height, CoordQuality heightQuality, EnabledStatus status, DateTime time)
            : base(system, easting, northing, horizontalQuality, elevation, elevationQuality, height, heightQuality)
        {
            Status = status;
            Time = time;
        }

        public EnabledStatus Status { get; }
        public DateTime Time { get; }
    }
}
