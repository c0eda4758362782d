// Stand-in for Brimeto.Vce.UI.ConstructionReports.Paper of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.UI.ConstructionReports
{
    /// <summary>A report's paper (size and orientation).</summary>
    public class Paper
    {
    }
}
