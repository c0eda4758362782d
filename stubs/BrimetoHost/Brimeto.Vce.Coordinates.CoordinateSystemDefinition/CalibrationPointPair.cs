// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CalibrationPointPair of the host application's SDK: a site
// calibration's pair of a GNSS point and the grid point it is tied to, with their positions.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class CalibrationPointPair
    {
        public Point GPSPoint { get; set; }
        public Point GRIDPoint { get; set; }
        public uint GPSPointSerial => GPSPoint?.SerialNumber ?? 0;
        public uint GRIDPointSerial => GRIDPoint?.SerialNumber ?? 0;
        /// <summary>What the pair is used for (horizontal, vertical or both).</summary>
        public string CalibrationUse { get; set; } = string.Empty;
        /// <summary>The GNSS point's latitude, longitude and height.</summary>
        public double[] LLH { get; set; } = new double[3];
        /// <summary>The grid point's northing, easting and elevation.</summary>
        public double[] NEE { get; set; } = new double[3];
    }
}
