// Stand-in for Brimeto.Vce.ReportEngine.IReportRenderingContext of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>What a report renders into.</summary>
    public interface IReportRenderingContext
    {
    }
}
