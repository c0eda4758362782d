// Stand-in for Brimeto.Vce.Interfaces.Report.IReportStream of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>Where a rendered report is written.</summary>
    public interface IReportStream
    {
        IReportNode CreateRootNode(string name);
    }
}
