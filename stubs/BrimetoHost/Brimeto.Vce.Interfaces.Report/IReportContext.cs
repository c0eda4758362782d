// Stand-in for Brimeto.Vce.Interfaces.Report.IReportContext of the host application's SDK: what a report's entities are written for (the report itself).
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>The context a report entity writes itself for.</summary>
    public interface IReportContext
    {
    }
}
