// Stand-in for Brimeto.Vce.Data.RawData.RDMeanTurnedAngle of the host application's SDK: a mean turned angle (the mean of rounds of observations).
namespace Brimeto.Vce.Data.RawData
{
    public class RDMeanTurnedAngle : RDGenericObs
    {
        public RDMeanTurnedAngle(uint serialNumber) : base(serialNumber) { }
    }
}
