// Stand-in for Brimeto.Vce.ReportEngine.RdlcReportRenderingContext of the host application's SDK: the local report an RDLC report fills.
using Microsoft.Reporting.WinForms;

namespace Brimeto.Vce.ReportEngine
{
    public class RdlcReportRenderingContext : IReportRenderingContext
    {
        public RdlcReportRenderingContext(LocalReport localReport) { LocalReport = localReport; }
        public RdlcReportRenderingContext() : this(new LocalReport()) { }
        public LocalReport LocalReport { get; }
    }
}
