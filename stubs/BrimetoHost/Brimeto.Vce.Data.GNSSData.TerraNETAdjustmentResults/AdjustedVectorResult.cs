// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.AdjustedVectorResult of the host application's SDK: the adjusted result of one vector of the network adjustment: the vector (its serial number), its adjusted azimuth and distance and their residuals.
namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public class AdjustedVectorResult
    {
        public uint m_serialNumber;
        public LocalAziDist m_adjustedLocalAziDist = new LocalAziDist();
        public LocalAziDist m_residuals_LocalAziDist = new LocalAziDist();
        /// <summary>The vector's redundancy number, and the redundancy numbers of its three components.</summary>
        public double m_redundancyNumber;
        public double[] m_redundancyDeltaNumber = new double[3];
    }
}
