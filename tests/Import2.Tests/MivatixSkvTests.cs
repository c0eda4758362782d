using System;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: an SKV cross-section job (road.skv) takes its centre line from road.ach: a row count (plus three), then one
    // space-separated row per element start (station, east, end station, north, radius, ..., clothoid, end radius).
    // A straight due east, then a quarter circle of radius 100 turning right, ends at (200,-100).
    public class MivatixSkvTests
    {
        private static string Row(double station, double east, double endStation, double north, double radius) =>
            string.Join(" ", new[] { station, east, endStation, north, radius }.Concat(Enumerable.Repeat(0.0, 11)).Concat(new[] { radius }).Select(v => v.ToString("R")));

        [Fact]
        public void TheRunnerImportsTheCentreLineOfACrossSectionJob()
        {
            using (var run = new PartRun(typeof(SkvImporter)))
            {
                var file = run.Write("road.skv", "road\n");
                run.Write("road.ach", "000000006\n" + Row(0, 0, 0, 0, 0) + "\n" + Row(100, 100, 100, 0, 100) + "\n" + Row(100 + 50 * Math.PI, 200, 100 + 50 * Math.PI, -100, 0) + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var alignment = run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<ProfileView>().Single().HorizontalAlignment;
                Assert.Equal("road", alignment.Name);
                var end = alignment.PolySeg.ToPoint3DArray().Last();
                Assert.Equal(200.0, end.X, 6);
                Assert.Equal(-100.0, end.Y, 6);
                // The profile file is not found (its extension is a string-table text that is in no file): a warning, the centre line stays.
                Assert.Contains("road: error: File does not exist", run.Output.ToString());
            }
        }
    }
}
