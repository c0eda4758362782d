using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 115: a TIT file (.gdd): two lines an element, five 13-character fields at columns 1, 18, 35, 52 and 69. The first
    // line: number, clothoid parameter, start station, start and end radius; the second: start north, end station, start
    // east, end north, end east. A line too short for its fields stops the alignment there with an error.
    public class TitTests
    {
        private static string Row(double a, double b, double c, double d, double e) =>
            string.Concat(new[] { a, b, c, d, e }.Select(v => "    " + v.ToString("0.000").PadLeft(13))).Substring(3);

        [Fact]
        public void TheRunnerImportsTwoStraightElementsAndStopsAtAShortLine()
        {
            using (var run = new PartRun(typeof(TITImporter)))
            {
                var file = run.Write("road.gdd", string.Join("\n", Row(1, 0, 0, 0, 0), Row(1000, 100, 500, 1000, 600),
                    Row(2, 0, 100, 0, 0), Row(1000, 150, 600, 1050, 600), Row(3, 0, 150, 0, 0), " 1050.000") + "\n");

                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));

                Assert.Contains("Error: Line 6 was not handled correctly.", run.Output.ToString());
                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single();
                Assert.Equal(new[] { (500.0, 1000.0), (600.0, 1000.0), (600.0, 1050.0) },
                    view.HorizontalAlignment.PolySeg.ToPoint3DArray().Select(p => (p.X, p.Y)));
            }
        }
    }
}
