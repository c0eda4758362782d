// The SDK's GNSS construction model, as SsfFeatureReader uses it.
namespace Brimeto.MGISSDK.Positions
{
    /// <summary>One logged GNSS position (angles in radians, heights in metres).</summary>
    public class GnssPosition
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double GPSTime { get; set; }
        public CorrectionStatus CorrectionStatus { get; set; }
        public double AntennaHeight { get; set; }
        public double AntennaAdjustedAltitude { get; set; }
        public double EastAccuracy { get; set; }
        public double NorthAccuracy { get; set; }
        public double VerticalAccuracy { get; set; }
        public double PDOP { get; set; }
        public double HDOP { get; set; }
        public string SatelliteList { get; set; }
    }
}
