// Stand-in for Brimeto.Vce.UI.Reports.MobileMappingReports.MobileMappingReport of the host application: the predefined
// report of a project's mobile-mapping data; the host's layout is not here, so it is a report with no content of its own.
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports.MobileMappingReports
{
    [Report]
    [Guid("0B8F3C52-6D1A-4E27-A9C4-5E2D7F1B8A63")]
    public class MobileMappingReport : ReportBase
    {
        public MobileMappingReport(Project project)
            : base(project)
        {
        }
    }
}
