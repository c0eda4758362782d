// Stand-in for Brimeto.Vce.ReportEngine.RdlcReportDefinition of the host application's SDK: a report definition laid out in RDLC,
// with the layout formats a definition is compared with.
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public class RdlcReportDefinition : ReportDefinition
    {
        public static class ReportLayoutFormat
        {
            public const ReportFormat RDLC = ReportFormat.RDLC;
        }
    }
}
