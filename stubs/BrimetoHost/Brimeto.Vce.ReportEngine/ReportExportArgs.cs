// Stand-in for Brimeto.Vce.ReportEngine.ReportExportArgs of the host application's SDK: an export of a shown report, and whether it is rendered again for it.
using Microsoft.Reporting.WinForms;

namespace Brimeto.Vce.ReportEngine
{
    public class ReportExportArgs
    {
        public ReportExportArgs(ReportExportEventArgs reportExportEventArgs) { ReportExportEventArgs = reportExportEventArgs; }
        public ReportExportEventArgs ReportExportEventArgs { get; }
        public bool RefreshReportOnExport { get; set; }
    }
}
