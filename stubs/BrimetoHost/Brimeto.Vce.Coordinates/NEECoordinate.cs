// Stand-in for Brimeto.Vce.Coordinates.NEECoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A north-east-elevation coordinate of a point.</summary>
    public class NEECoordinate
    {
        public NEECoordinate(Point3D position) { Position = position; }
        public Point3D Position { get; }

        /// <summary>A coordinate from its northing, easting and elevation.</summary>
        public NEECoordinate(double northing, double easting, double elevation) : this(new Point3D(easting, northing, elevation)) { }
    }
}
