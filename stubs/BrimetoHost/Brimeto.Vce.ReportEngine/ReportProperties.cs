// Stand-in for Brimeto.Vce.ReportEngine.ReportProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>A report's properties.</summary>
    public class ReportProperties
    {
    }
}
