// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a calibration point pair.
namespace Brimeto.Core.CSD
{
    public class PointPair : ICalibrationPointPair
    {
        public double Latitude, Longitude, Height, Northing, Easting, Elevation;

        public void Set(double Latitude, double Longitude, double Height, double Northing, double Easting, double Elevation)
        {
            this.Latitude = Latitude; this.Longitude = Longitude; this.Height = Height;
            this.Northing = Northing; this.Easting = Easting; this.Elevation = Elevation;
        }

        public PointPair Copy() { return (PointPair)MemberwiseClone(); }
    }
}
