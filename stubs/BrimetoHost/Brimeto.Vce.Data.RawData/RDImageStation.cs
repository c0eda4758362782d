// Stand-in for Brimeto.Vce.Data.RawData.RDImageStation of the host application's SDK: a station of a scanner or imaging instrument (scan and photo stations derive from it), with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public class RDImageStation : RDStation
    {
        public RDImageStation(uint serialNumber) : base(serialNumber) { }
    }
}
