// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.IAdjustmentEvent of the host application's SDK: something the network adjustment reported.
namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public interface IAdjustmentEvent
    {
    }
}
