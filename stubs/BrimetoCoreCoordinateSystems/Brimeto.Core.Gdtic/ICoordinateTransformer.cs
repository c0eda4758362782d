// Stand-in for the maker's coordinate-system library (Brimeto.Core.Gdtic): turning grid coordinates into geodetic ones and back, in a loaded coordinate system.
namespace Brimeto.Core.Gdtic
{
    public interface ICoordinateTransformer
    {
        /// <summary>Loads the coordinate system in the block; Record gives back the record read.</summary>
        CSIBErrorCodes LoadCSIB(object Block, out object Record);
        /// <summary>Grid is northing, easting, elevation; geodetic is latitude, longitude (radians), height.</summary>
        TransformationErrorCodes Transform(CoordinateTypes FromType, double In1, double In2, double In3, CoordinateTypes ToType, out double Out1, out double Out2, out double Out3);
        bool WithinValidRange(double Latitude, double Longitude);
    }
}
