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

        /// <summary>The members the user selected for the report (null: none).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; set; }
    }
}
