using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MIVATIX;
using Xunit;

namespace Import2.Tests
{
    // 009: a SEC file (.sgb) names its alignment and profile files after itself.
    public class MivatixSecTests
    {
        [Fact]
        public void AFileNameWithoutAnExtensionIsReadAsOneWithIt()
        {
            using (var run = new PartRun(typeof(SecImporter)))
            {
                var file = run.Write("road", "[X]\n");
                var information = new ImportInformation();

                new SecImporter().Import(file, run.Runner.Project, information, null, out _);

                // As for road.sgb: the alignment file beside it is missing.
                Assert.Contains(information.Messages, m => m.Value.EndsWith("File does not exist"));
            }
        }
    }
}
