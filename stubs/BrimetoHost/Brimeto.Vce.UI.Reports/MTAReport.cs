// Stand-in for Brimeto.Vce.UI.Reports.MTAReport of the host application's SDK: the host's mean turned angle report: the mean turned angles of the selection.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports
{
    [Report]
    [Guid("6C1B5E0A-3F0D-4C52-9B7E-0A4D2C8E1F06")]
    public class MTAReport : ReportBase
    {
        public MTAReport(Project project) : base(project) { }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => filter.Selections != null && filter.Selections.OfType<RDMeanTurnedAngle>().Any();

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            var node = stream.CreateRootNode("MTAReport");
            foreach (var record in context.Selections.OfType<RDMeanTurnedAngle>())
                node.Add("Record", record.PointID).AddAttribute("SerialNumber", record.SerialNumber);
        }
    }
}
