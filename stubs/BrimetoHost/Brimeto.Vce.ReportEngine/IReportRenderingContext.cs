// Stand-in for Brimeto.Vce.ReportEngine.IReportRenderingContext of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>What a report renders into: the project and selection it filters the data by.</summary>
    public interface IReportRenderingContext : IReportDataFilter
    {
        /// <summary>The members the user selected for the report (null or empty: the whole project).</summary>
        Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; }
        /// <summary>Runs a report's work (the host shows a progress bar while it runs).</summary>
        void RunWithProgressBar(ReportProgressBarProcessFunction function);
    }
}
