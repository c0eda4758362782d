// Stand-in for Brimeto.Vce.Data.RawData.RDLaser of the host application's SDK: a laser rangefinder observation (slope distance, vertical angle, azimuth).
namespace Brimeto.Vce.Data.RawData
{
    public class RDLaser : RDGraphicalObs
    {
        public RDLaser(uint serialNumber) : base(serialNumber) { }
        public string TypeID { get; set; } = string.Empty;
        public double SlopeDistance { get; set; }
        public double VerticalAngle { get; set; }
        public double Azimuth { get; set; }
        public double Declination { get; set; }
        public double TargetHeight { get; set; }
    }
}
