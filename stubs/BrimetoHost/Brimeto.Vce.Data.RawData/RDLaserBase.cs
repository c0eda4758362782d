// Stand-in for Brimeto.Vce.Data.RawData.RDLaserBase of the host application's SDK: the setup of a laser rangefinder.
namespace Brimeto.Vce.Data.RawData
{
    public class RDLaserBase : RDStation
    {
        public RDLaserBase(uint serialNumber) : base(serialNumber) { }
        public string TypeID { get; set; } = string.Empty;
        public double InstrumentHeight { get; set; }
    }
}
