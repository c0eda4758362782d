// Stand-in for Brimeto.Vce.Data.RawData.RDGraphicalObs of the host application's SDK: an observation drawn in the views (a total-station or laser observation).
namespace Brimeto.Vce.Data.RawData
{
    public abstract class RDGraphicalObs : RDGenericObs
    {
        protected RDGraphicalObs(uint serialNumber) : base(serialNumber) { }
    }
}
