// Stand-in for Brimeto.Vce.Data.RawData.RDStationBase of the host application's SDK: a GNSS base station record of a job.
namespace Brimeto.Vce.Data.RawData
{
    public class RDStationBase : RDGenericObs
    {
        public RDStationBase(uint serialNumber) : base(serialNumber) { }
    }
}
