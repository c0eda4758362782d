// Stand-in for Brimeto.Vce.ReportEngine.ReportProgressBarProcessFunction of the host application's SDK: the work a report runs
// while the host shows a progress bar.
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Vce.ReportEngine
{
    public delegate void ReportProgressBarProcessFunction(IProgressBarControl progressBar, IReportRenderingContext context);
}
