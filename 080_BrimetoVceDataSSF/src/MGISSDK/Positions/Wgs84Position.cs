// The SDK's GNSS construction model, as SsfFeatureReader uses it.
namespace Brimeto.MGISSDK.Positions
{
    /// <summary>A WGS-84 position (angles in radians, height in metres).</summary>
    public class Wgs84Position
    {
        public Wgs84Position(double latitude, double longitude, double height)
        {
            Latitude = latitude;
            Longitude = longitude;
            Height = height;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double Height { get; }
    }
}
