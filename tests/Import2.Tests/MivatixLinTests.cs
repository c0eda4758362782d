using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: a LIN alignment (road.lin with its element table road.hzm: one tab-separated line per element start, north then
    // east, the start station, the radius and clothoid parameter; the line after is where the element ends). A straight of
    // 100 m due east from (0,0), then a quarter circle of radius 100 turning right: it ends at (200,-100) heading south.
    public class MivatixLinTests
    {
        private static string Row(int n, double north, double east, double station, double radius) =>
            string.Join("\t", new[] { n.ToString(), north.ToString("R"), east.ToString("R"), station.ToString("R"), radius.ToString("R"), "0", "0", "0", "0", "0", "0", radius.ToString("R") });

        [Fact]
        public void TheRunnerImportsAStraightThenAnArcAsTheHorizontalAlignmentOfANewAlignment()
        {
            using (var run = new PartRun(typeof(LinImporter)))
            {
                var file = run.Write("road.lin", "road\n");
                run.Write("road.hzm", "004\n" + Row(1, 0, 0, 0, 0) + "\n" + Row(2, 0, 100, 100, 100) + "\n" + Row(3, -100, 200, 100 + 50 * Math.PI, 0) + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single();
                var alignment = view.HorizontalAlignment;
                Assert.Equal("road", alignment.Name);
                var points = alignment.PolySeg.ToPoint3DArray();
                Assert.Equal(3, points.Length);
                Assert.Equal(100.0, points[1].X, 6);
                Assert.Equal(0.0, points[1].Y, 6);
                Assert.Equal(200.0, points[2].X, 6);
                Assert.Equal(-100.0, points[2].Y, 6);
                Assert.Equal(-Math.PI / 2, alignment.EndDirection, 6);
                // The element table has no profile beside it: a warning, the import goes on.
                Assert.Contains("Warning: .hzm road.hzm_dh", run.Output.ToString());
            }
        }

        [Fact]
        public void AnElementLineWithTooFewColumnsStopsTheAlignmentWithAnError()
        {
            using (var run = new PartRun(typeof(LinImporter)))
            {
                var file = run.Write("road.lin", "road\n");
                run.Write("road.hzm", "004\n" + Row(1, 0, 0, 0, 0) + "\n0\t100\t100\n" + Row(3, -100, 200, 257.08, 0) + "\n");

                run.Runner.Import(file);

                Assert.Contains("road.hzm", run.Output.ToString());
                Assert.Contains("Error:", run.Output.ToString());
                Assert.Empty(run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>());
            }
        }

        [Fact]
        public void TheElementTableIsFoundInAFolderWhoseNameHoldsTheExtension()
        {
            using (var run = new PartRun(typeof(LinImporter)))
            {
                Directory.CreateDirectory(Path.Combine(run.Folder, "e6.linjer"));
                var file = run.Write("e6.linjer/road.lin", "road\n");
                run.Write("e6.linjer/road.hzm", "003\n" + Row(1, 0, 0, 0, 0) + "\n" + Row(2, 0, 100, 100, 0) + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var alignment = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single().HorizontalAlignment;
                Assert.Equal(100.0, alignment.PolySeg.ToPoint3DArray().Last().X, 6);
            }
        }
    }
}
