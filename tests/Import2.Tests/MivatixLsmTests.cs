using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: the LSM importer (.lsm) reads its file with the SOS reader and fits an alignment to each line group it finds.
    public class MivatixLsmTests
    {
        [Fact]
        public void AnLsmFileIsReadAndALineItCannotHandleIsReportedWithItsNumber()
        {
            using (var run = new PartRun(typeof(LsmImporter)))
            {
                var file = run.Write("road.lsm", "VER01\nX\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                Assert.Contains("Warning: Error found in file road.lsm at line Line was not handled correctly", run.Output.ToString());
                Assert.Contains("imported " + file + " with LsmImporter", run.Output.ToString());
                Assert.Empty(run.Runner.Project.GetMemberContainer(MandatoryContainers.Alignments).OfType<ProfileView>());
            }
        }
    }
}
