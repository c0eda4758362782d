// Stand-in for Brimeto.Vce.UI.Reports.OverallRefinementReport of the host application: the report of a refinement of scan
// stations (each refined station with its residual error).
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports
{
    [Report]
    [Guid("3B0F6E1C-52A4-4E8B-9C7D-21A6F4E0B9D2")]
    public class OverallRefinementReport : ReportBase
    {
        public OverallRefinementReport(Project project) : base(project) { }

        /// <summary>What the report shows.</summary>
        public OverallRefinementReportData ReportData { get; set; }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => ReportData?.Result != null;

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            var node = stream.CreateRootNode("OverallRefinement");
            if (ReportData?.Result == null)
                return;
            foreach (var station in ReportData.Result.StationErrors)
            {
                var s = node.CreateChildNode("Station");
                s.AddAttribute("SerialNumber", station.Key);
                s.AddAttribute("ResidualError", station.Value);
            }
        }
    }
}
