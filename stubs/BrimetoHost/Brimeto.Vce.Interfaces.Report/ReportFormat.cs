// Stand-in for Brimeto.Vce.Interfaces.Report.ReportFormat of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>The format a report is rendered in.</summary>
    public enum ReportFormat
    {
    }
}
