using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's cross sections from a drawn graph (what 027's cross-sections-from-drawings command drives).</summary>
    public class CreateXSectionTests
    {
        [Fact]
        public void AStationTextOutsideAnyChartMakesNoSectionAndIsReportedAsNotAdequate()
        {
            var project = new Project("Graph");
            var alignments = project.GetMemberContainer(MandatoryContainers.Alignments);
            var view = alignments.Add<ProfileView>();
            var world = project.GetMemberContainer(MandatoryContainers.WorldView);
            // One grid line only (the others were not picked): no chart is made, so the station text has none.
            var grid = world.Add<Linestring>();
            grid.Append(new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(0, 50, 0) }));
            var label = world.Add<Linestring>();

            var xs = new CreateXSection();
            xs.Reset();
            xs.Graph.Type = ChartType.Text;
            xs.Graph.Alignment = view;
            xs.Add(new XGrid(grid));
            xs.Add(new XText(label, GraphItemType.gtSheetText));
            xs.Compute();

            Assert.Equal(0, xs.Created);
            Assert.Null(Assert.Single(xs.XSection));
            Assert.True(xs.Error);
            Assert.Equal(1, xs.Status(XStatusCode.PresentationNotAdequate));
        }
    }
}
