// Stand-in for Brimeto.Vce.Interfaces.Report.IDocxReportExtension of the host application's SDK: marks a report that is written as a Word document.
namespace Brimeto.Vce.Interfaces.Report
{
    public interface IDocxReportExtension
    {
    }
}
