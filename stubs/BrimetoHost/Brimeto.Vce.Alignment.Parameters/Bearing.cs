// Stand-in for Brimeto.Vce.Alignment.Parameters.Bearing of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Parameters
{
    /// <summary>The direction an alignment element starts in: a cartesian angle in radians, counter-clockwise from east.</summary>
    public class Bearing
    {
        public Bearing(double cartesianAngle)
        {
            CartesianAngle = cartesianAngle;
        }

        /// <summary>From an azimuth in radians, clockwise from north.</summary>
        public static Bearing FromNorthAzimuth(double azimuth) => new Bearing(Math.PI / 2 - azimuth);

        public double CartesianAngle { get; private set; }

        /// <summary>The bearing's angle (its cartesian angle, in radians).</summary>
        public double Value => CartesianAngle;

        /// <summary>Bearings made here are absolute; a relative one would carry a deflection instead.</summary>
        public bool IsAbsolute => true;

        /// <summary>The turn from the element before; none for an absolute bearing.</summary>
        public double Deflection => 0.0;

        /// <summary>The bearing as an azimuth in radians, clockwise from north.</summary>
        public double NorthAzimuth
        {
            get => Math.PI / 2 - CartesianAngle;
            set => CartesianAngle = Math.PI / 2 - value;
        }
    }
}
