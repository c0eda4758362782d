// Stand-in for Brimeto.Vce.Data.RawData.RDPositionSolution of the host application's SDK: a GNSS position solution of one point: its time span, antenna, raw and imported coordinate and precisions.
using System.Runtime.InteropServices;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.RawData
{
    [Guid("5A0E4C3B-8D0B-4B8E-9A7E-3C1F2B6D9E41")]
    public class RDPositionSolution : RDPoint
    {
        public RDPositionSolution(uint serialNumber) : base(serialNumber) { }

        public GPSTime StartTimeGPS { get; set; }
        public GPSTime EndTimeGPS { get; set; }
        public RDAntenna Antenna { get; } = new RDAntenna();
        public RawCoordinate RawCoordinate { get; set; }
        public GPSSolutionType GPSSolutionType { get; set; }
        public double HorizontalStandardDeviation { get; set; }
        public double VerticalStandardDeviation { get; set; }
        public double RMS { get; set; }
        public int NumberOfSatellites { get; set; }
        public ICoordinate Coordinate { get; set; }
    }
}
