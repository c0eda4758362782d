// Stand-in for Brimeto.Vce.UI.Reports.PointDerivationReport of the host application's SDK: the host's point derivation: for each selected point, the observations it was derived from.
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
    [Guid("6C1B5E0A-3F0D-4C52-9B7E-0A4D2C8E1F02")]
    public class PointDerivationReport : ReportBase
    {
        public PointDerivationReport(Project project) : base(project) { }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => filter.Selections != null && filter.Selections.OfType<Point>().Any();

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            var node = stream.CreateRootNode("PointDerivation");
            var raw = RawDataContainer.ProvideRawDataContainer(context.Project);
            foreach (var point in context.Selections.OfType<Point>())
            {
                var p = node.CreateChildNode("Point");
                p.Add("Name", point.Name);
                foreach (var obs in raw.GetObservationsTo(point.SerialNumber)) p.Add("Observation", obs.SerialNumber);
            }
        }
    }
}
