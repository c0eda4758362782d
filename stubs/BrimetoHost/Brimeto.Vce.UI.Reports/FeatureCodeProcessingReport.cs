// Stand-in for Brimeto.Vce.UI.Reports.FeatureCodeProcessingReport of the host application's SDK: the host's feature code report: the selected points with their codes.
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
    [Guid("6C1B5E0A-3F0D-4C52-9B7E-0A4D2C8E1F04")]
    public class FeatureCodeProcessingReport : ReportBase
    {
        public FeatureCodeProcessingReport(Project project) : base(project) { }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => filter.Selections != null && filter.Selections.OfType<Point>().Any(p => !string.IsNullOrEmpty(p.FeatureCode));

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            var node = stream.CreateRootNode("FeatureCodes");
            foreach (var point in context.Selections.OfType<Point>().Where(p => !string.IsNullOrEmpty(p.FeatureCode)))
                node.Add(point.Name, point.FeatureCode);
        }
    }
}
