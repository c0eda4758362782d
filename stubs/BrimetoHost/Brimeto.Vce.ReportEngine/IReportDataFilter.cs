// Stand-in for Brimeto.Vce.ReportEngine.IReportDataFilter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>Filters a report's data.</summary>
    public interface IReportDataFilter
    {
    }
}
