using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: the LSM importer (.lsm) reads its file with the SOS reader and fits an alignment to each line group it finds,
    // named after the road and its metres, with a point "R" on each vertex.
    public class MivatixLsmTests
    {
        [Fact]
        public void AnLsmFileGetsAnAlignmentFittedToItsRoadLineAndALineItCannotHandleIsReported()
        {
            using (var run = new PartRun(typeof(LsmImporter)))
            {
                var file = run.Write("road.lsm", MivatixSosTests.Road);

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                Assert.Contains("Warning: Error found in file road.lsm at line Line was not handled correctly", run.Output.ToString());
                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.Alignments).OfType<ProfileView>().Single();
                Assert.Equal("KV123 1 0 100/tL=1/MSHr=MHHr=5", view.HorizontalAlignment.Name);
                Assert.Equal(3, PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Count(p => p.Name == "R"));
            }
        }
    }
}
