// Stand-in for Brimeto.Vce.ReportEngine.ReportBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>The base of the host's reports.</summary>
    public class ReportBase
    {
    }
}
