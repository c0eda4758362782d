using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: the LMD importer (.lmd) reads a project file (XML naming the model's files); its record tags are in no file, so only its
    // checks run here.
    public class MivatixLmdTests
    {
        [Fact]
        public void AnLmdFileThatIsNoProjectIsReportedAsAnErrorAndImportsNothing()
        {
            using (var run = new PartRun(typeof(LmdImporter)))
            {
                var file = run.Write("road.lmd", "not a project\n");

                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));

                Assert.Contains("Error: ", run.Output.ToString());
                Assert.Contains("imported " + file + " with LmdImporter", run.Output.ToString());
                Assert.Empty(run.Runner.Project.GetMemberContainer(MandatoryContainers.DrawingEntities).OfType<ProfileView>());
            }
        }
    }
}
