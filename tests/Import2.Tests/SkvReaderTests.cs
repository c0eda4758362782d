using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: an SKV job's centre line (road.ach: a row count plus three, then 17 numbers a row) goes on the layer "road_CL".
    public class SkvReaderTests
    {
        [Fact]
        public void TheCentreLineGoesOnTheLayerNamedAfterItsFile()
        {
            using (var run = new PartRun(typeof(SkvImporter)))
            {
                var file = run.Write("road.skv", "road\n");
                var zeros = string.Concat(Enumerable.Repeat(" 0", 12));
                run.Write("road.ach", "000000005\n0 0 0 0 0" + zeros + "\n100 100 100 0 0" + zeros + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var alignment = run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<ProfileView>().Single().HorizontalAlignment;
                Assert.Equal("road_CL", ((Layer)run.Runner.Project[alignment.Layer]).Name);
            }
        }
    }
}
