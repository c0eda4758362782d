// Stand-in for Brimeto.Vce.ReportEngine.ReportLayoutFormat of the host application's SDK: the layout formats a report definition is compared with.
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public static class ReportLayoutFormat
    {
        public const ReportFormat Rdlc = ReportFormat.RDLC;
        public const ReportFormat RDLC = ReportFormat.RDLC;
    }
}
