// Stand-in for Brimeto.Vce.ReportEngine.ExportReportJpCmd of the host application: the Japanese report export command, by the key it is registered under (it is run with the report to write).
namespace Brimeto.Vce.ReportEngine
{
    public static class ExportReportJpCmd
    {
        public const string CommandKey = "ExportReportJp";
    }
}
