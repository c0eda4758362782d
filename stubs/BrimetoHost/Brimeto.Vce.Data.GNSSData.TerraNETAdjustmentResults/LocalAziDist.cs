// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.LocalAziDist of the host application's SDK: an azimuth and a distance in the local (ellipsoid) frame.
namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public class LocalAziDist
    {
        public double Azimuth { get; set; }
        public double Distance { get; set; }
    }
}
