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

        [Fact]
        public void AfterALineThatFailsTheNextLineIsReadByItsOwnTag()
        {
            using (var run = new PartRun(typeof(GeoImporter)))
            {
                // In the "?ß" block the point comes before any "?*" group: that line fails; the "!" after it still closes the block.
                var file = run.Write("pts.geo", "GEO\n?ß\n?\n$,X,*1.0*2.0*3.0\n!\n?*\n?\n$,P1,*100.0*200.0*10.0\n!\n");

                run.Runner.Import(file);

                Assert.Equal("P1", PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Single().Name);
                Assert.Contains("File pts.geo was not handled correctly", run.Output.ToString());
            }
        }
    }
}
