using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's finished-surface command and panel. The panel's constructor reads the part's hidden string table (its
    /// edit entry's text), so the panel itself is never made; its outline geometry is reached through its own steps.</summary>
    public class FinishedSurfaceReportTests
    {
        // The command names no key; its class name is the Japanese earthwork report's key, so it goes by its class id.
        [Fact]
        public void TheFinishedSurfaceCommandGoesByItsClassIdAndStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            const string key = "25B4FC20-4025-48FF-88EB-0AEA939BA5A8";
            var processor = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor;
            Assert.IsType<FinishedSurfaceReportCmd>(processor.CreateCommand(key));
            Assert.IsType<JapaneseEarthworkReportCmd>(processor.CreateCommand("FinishedSurfaceReportCmd"));
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
        }

        private static PolySeg Square(double x, double y, double size)
        {
            var square = new PolySeg();
            square.Add(new[] { new Point3D(x, y, 0), new Point3D(x + size, y, 0), new Point3D(x + size, y + size, 0), new Point3D(x, y + size, 0), new Point3D(x, y, 0) });
            return square;
        }

        /// <summary>Two crossing outlines of the areas are joined into one (the panel's SubtractIntersectingPolyLines, .PolylineSubtraction's chaining).</summary>
        private static bool Join(PolySeg first, PolySeg second, out PolySeg joined)
        {
            var args = new object[] { first, second, null };
            bool done = (bool)typeof(FinishedSurfaceReportCmdUI).GetMethod("SubtractIntersectingPolyLines", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            joined = (PolySeg)args[2];
            return done;
        }

        [Fact]
        public void TwoCrossingAreaOutlinesAreJoinedIntoTheirUnion()
        {
            Assert.True(Join(Square(0, 0, 10), Square(5, 5, 10), out PolySeg joined));
            joined.Area(out double area, out Point3D centroid, out Side side);
            Assert.Equal(175.0, area, 6);
        }

        [Fact]
        public void OutlinesThatDoNotCrossAreNotJoined()
        {
            Assert.False(Join(Square(0, 0, 10), Square(20, 0, 10), out PolySeg joined));
            Assert.Null(joined);
        }
    
        [Fact]
        public void ASlopeEdgeIsLeftOutOfTheAreaOutline()
        {
            var project = new Project("Finished");
            var surface = ((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView)).Add<Model3D>();
            foreach (var (x, y) in new[] { (0.0, 0.0), (100.0, 0.0), (100.0, 100.0), (0.0, 100.0) })
                surface.Vertices.Add(new Point3D(x, y, 10));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            var outline = new FinishedSurfaceReportCmdUI.TriangleDataList { 0, 1, 2, 3, 0 };

            // No slope edge: the outline is the area's own.
            PolySeg[] plain = outline.CreateExcludeSlopeEdgeBoundaryPolysegs(surface, true, new HashSet<FinishedSurfaceReportCmdUI.LineKey>());
            Assert.Single(plain);
            plain[0].Area(out double area, out Point3D centroid, out Side side);
            Assert.Equal(10000.0, area, 6);

            // The edge along y = 0 is a slope edge: the area's outer outline (as .ReportUpdate asks for it) keeps 0.01 inside it.
            var slopeEdges = new HashSet<FinishedSurfaceReportCmdUI.LineKey> { new FinishedSurfaceReportCmdUI.LineKey(0, 1) };
            PolySeg[] cut = outline.CreateExcludeSlopeEdgeBoundaryPolysegs(surface, true, slopeEdges);
            Assert.Single(cut);
            cut[0].Area(out area, out centroid, out side);
            Assert.Equal(100.0 * 99.99, area, 6);
            Assert.Equal(0.01, cut[0].ToPoint3DArray().Min(p => p.Y), 9);
        }

        private static FinishedSurfaceReportCmdUI.Triangle Triangle(int a, int b, int c)
            => new FinishedSurfaceReportCmdUI.Triangle(0, a, b, c, false, false, false, 0, 0);

        [Fact]
        public void TrianglesSharingAnEdgeInAnyPairingAreAdjacent()
        {
            // The shared edge may be either pair of either triangle; one shared vertex is no edge.
            Assert.True(Triangle(0, 1, 2).HasSharedLine(Triangle(1, 2, 3)));
            Assert.True(Triangle(1, 2, 3).HasSharedLine(Triangle(0, 1, 2)));
            Assert.True(Triangle(0, 2, 5).HasSharedLine(Triangle(0, 1, 2)));
            Assert.True(Triangle(1, 3, 4).HasSharedLine(Triangle(0, 1, 3)));
            Assert.False(Triangle(0, 1, 2).HasSharedLine(Triangle(2, 3, 4)));
        }
    }
}
