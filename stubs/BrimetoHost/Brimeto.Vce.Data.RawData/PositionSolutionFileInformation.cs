// Stand-in for Brimeto.Vce.Data.RawData.PositionSolutionFileInformation of the host application's SDK: what a position solution file says about the whole session.
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.RawData
{
    public class PositionSolutionFileInformation : EntityBase
    {
        public PositionSolutionFileInformation(uint serialNumber) : base(serialNumber) { }

        public string PageVersion { get; set; }
        public GPSTime StartTime { get; set; }
        public GPSTime EndTime { get; set; }
        public string ObsUsed { get; set; }
        public int SatellitesNumber { get; set; }
        public string AntennaName { get; set; }
        public double AntennaHeight { get; set; }
        public RawCoordinate RawCoordinate { get; set; }
        public CoordSystem CoordinateType { get; set; }
        public double LatitudeUncertainty { get; set; }
        public double LongitudeUncertainty { get; set; }
        public double EllipsoidHeightUncertainty { get; set; }
    }
}
