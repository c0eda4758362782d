// Stand-in for Brimeto.Vce.Coordinates.GeodeticCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A latitude, longitude (radians) and ellipsoid height.</summary>
    public class GeodeticCoordinate : Coordinate
    {
        public GeodeticCoordinate() { }

        public GeodeticCoordinate(double latitude, double longitude, double height)
        {
            SetComponent(CoordComponentType.Latitude, latitude);
            SetComponent(CoordComponentType.Longitude, longitude);
            if (!double.IsNaN(height)) SetComponent(CoordComponentType.Height, height);
        }

        public double Latitude => GetValue(CoordComponentType.Latitude);
        public double Longitude => GetValue(CoordComponentType.Longitude);
        public double Height => GetValue(CoordComponentType.Height);
    }
}
