// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a calibration point: its geodetic and its grid coordinates.
namespace Brimeto.Core.CSD
{
    public interface ICalibrationPointPair
    {
        /// <summary>Latitude and longitude in radians, height in metres; northing, easting and elevation in grid metres.</summary>
        void Set(double Latitude, double Longitude, double Height, double Northing, double Easting, double Elevation);
    }
}
