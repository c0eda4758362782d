// Stand-in for Brimeto.Vce.UI.ConstructionReports.TotalQuantityDataSet of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.UI.ConstructionReports
{
    /// <summary>The data set of the total quantities report.</summary>
    public class TotalQuantityDataSet
    {
    }
}
