// Stand-in for Brimeto.Vce.Coordinates.ITransformer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    public interface ITransformer
    {
        /// <summary>The coordinate in the kind asked.</summary>
        Brimeto.Vce.Interfaces.Point.IResultCoordinate Transform(ICoordinate source, CoordType outType);
        /// <summary>WGS84 Earth-centred X, Y, Z (meters) as latitude, longitude (radians) and ellipsoid height.</summary>
        Brimeto.Vce.Interfaces.Point.IResultCoordinate GetWGS84LLHFromWGS84XYZ(double[] xyz);
        /// <summary>A WGS84 latitude, longitude and height as Earth-centred X, Y, Z.</summary>
        double[] GetWGS84XYZFromWGS84LLH(ICoordinate llh);
        /// <summary>A keyed north, east and elevation in the kind asked.</summary>
        Brimeto.Vce.Interfaces.Point.IResultCoordinate Transform(NEECoordinate source, CoordType outType);
        /// <summary>The separation of two positions: the forward azimuth, the horizontal distance, the back azimuth, the height
        /// difference and the slope distance.</summary>
        void Separation(ICoordinate from, ICoordinate to, ref double azimuth, ref double distance, ref double backAzimuth, ref double heightDifference, ref double slopeDistance);
    }
}
