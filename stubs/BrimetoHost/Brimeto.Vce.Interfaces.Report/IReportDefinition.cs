// Stand-in for Brimeto.Vce.Interfaces.Report.IReportDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>A report's definition.</summary>
    public interface IReportDefinition
    {
    }
}
