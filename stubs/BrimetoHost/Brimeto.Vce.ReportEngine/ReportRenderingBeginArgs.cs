// Stand-in for Brimeto.Vce.ReportEngine.ReportRenderingBeginArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>Arguments of the start of a report's rendering.</summary>
    public class ReportRenderingBeginArgs
    {
    }
}
