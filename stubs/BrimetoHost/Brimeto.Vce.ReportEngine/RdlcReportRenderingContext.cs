// Stand-in for Brimeto.Vce.ReportEngine.RdlcReportRenderingContext of the host application's SDK: the local report an RDLC report fills.
using Microsoft.Reporting.WinForms;

namespace Brimeto.Vce.ReportEngine
{
    public class RdlcReportRenderingContext : IReportRenderingContext
    {
        public RdlcReportRenderingContext(LocalReport localReport) { LocalReport = localReport; }
        public RdlcReportRenderingContext() : this(new LocalReport()) { }
        public LocalReport LocalReport { get; }

        public RdlcReportRenderingContext(ReportViewer reportViewer) : this(reportViewer.LocalReport) { ReportViewer = reportViewer; }

        /// <summary>The viewer the report is shown in (null when rendered without one).</summary>
        public ReportViewer ReportViewer { get; }
        /// <summary>The project the report renders.</summary>
        public Brimeto.Vce.Core.Components.Project Project { get; set; }

        /// <summary>The entities selected (null: the whole project).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; set; }
        public bool AllSelectedData => Selections != null;

        /// <summary>Runs the work at once (no progress bar is shown).</summary>
        public void RunWithProgressBar(ReportProgressBarProcessFunction function) => function(null, this);
    }
}
