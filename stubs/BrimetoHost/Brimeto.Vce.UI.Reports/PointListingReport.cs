// Stand-in for Brimeto.Vce.UI.Reports.PointListingReport of the host application's SDK: the host's point listing: the selected points (all of the project's when none are) with their positions and, through GetPointSource, where each came from.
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
    [Guid("6C1B5E0A-3F0D-4C52-9B7E-0A4D2C8E1F01")]
    public class PointListingReport : ReportBase
    {
        public PointListingReport(Project project) : base(project) { }

        /// <summary>Gives the source of a point (its serial number) in the project.</summary>
        public Func<Project, uint, string> GetPointSource { get; set; }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => Points(filter).Any();

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            var node = stream.CreateRootNode("PointList");
            foreach (var point in Points(context))
            {
                var p = node.CreateChildNode("Point");
                p.AddAttribute("SerialNumber", point.SerialNumber);
                p.Add("Name", point.Name);
                p.Add("Code", point.FeatureCode);
                p.Add("Northing", point.Position.Y);
                p.Add("Easting", point.Position.X);
                p.Add("Elevation", point.Position.Z);
                p.Add("Source", GetPointSource?.Invoke(context.Project, point.SerialNumber) ?? string.Empty);
            }
        }

        private static System.Collections.Generic.IEnumerable<Point> Points(IReportDataFilter filter)
            => filter.Selections != null ? filter.Selections.OfType<Point>() : PointCollection.ProvidePointCollection(filter.Project).OfType<Point>();
    }
}
