// Stand-in for the one-argument GetBool of the host application's report definitions (Brimeto.Vce.ReportEngine): a setting
// that is not stored reads false.
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public static class ReportDefinitionExtensions
    {
        public static bool GetBool(this IReportDefinition definition, string key) => definition.GetBool(key, false);
    }
}
