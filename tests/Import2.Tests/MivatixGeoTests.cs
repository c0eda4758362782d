using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MIVATIX;
using Xunit;

namespace Import2.Tests
{
    // 009: a GEO file: after its first line, "?*" opens a point group, "?" and "!" bracket it, and each "$,name,*north*east*height"
    // line inside is a point.
    public class MivatixGeoTests
    {
        [Fact]
        public void TheRunnerImportsAPointGroupAndReportsAPointWhoseCoordinateIsNotANumber()
        {
            using (var run = new PartRun(typeof(GeoImporter)))
            {
                var file = run.Write("pts.geo", "GEO\n?*\n?\n$,P1,*100.0*200.0*10.0\n$,P2,*110.0*2x0.0*11.0\n!\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var point = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Single();
                Assert.Equal("P1", point.Name);
                Assert.Equal((200.0, 100.0, 10.0), (point.Position.X, point.Position.Y, point.Position.Z));
                Assert.Contains("File pts.geo: point P2 was not handled correctly", run.Output.ToString());
            }
        }
    }
}
