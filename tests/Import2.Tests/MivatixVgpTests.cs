using System;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: a VGP file: after "H", each element is a "|H|C" line (element number at 3, radius at 4 and 19, clothoid at 15),
    // "|HA station north - east" where it starts and "|HE station north - east" where it ends; after a blank line and "G",
    // "|G0 station elevation - curve" lines make the profile. A profile line with too few values is skipped.
    public class MivatixVgpTests
    {
        private static string Element(int n, double radius) =>
            "|H|C 0 0 " + n + " " + radius + string.Concat(Enumerable.Repeat(" 0", 14)) + " " + radius;

        [Fact]
        public void TheRunnerImportsAStraightThenAnArcWithItsProfileAndSkipsAShortProfileLine()
        {
            using (var run = new PartRun(typeof(GtImporter)))
            {
                var file = run.Write("road.vgp", string.Join("\n", "ROAD", "H",
                    Element(1, 0), "|HA 0 0 - 0", "|HE 100 0 - 100",
                    Element(2, 100), "|HA 100 0 - 100", "|HE 257.08 -100 - 200",
                    "", "G", "|G0 0 10 - 0", "|G0 50 11", "|G0 100 12 - 500", "|G0 257.08 11 - 0") + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single();
                Assert.Equal("road", view.HorizontalAlignment.Name);
                var points = view.HorizontalAlignment.PolySeg.ToPoint3DArray().Select(p => (Math.Round(p.X, 6), Math.Round(p.Y, 6))).ToArray();
                Assert.Equal(new[] { (0.0, 0.0), (100.0, 0.0), (200.0, -100.0) }, points);
                var profile = view.VerticalAlignments.Single();
                Assert.Equal(new[] { (0.0, 10.0), (100.0, 12.0), (257.08, 11.0) }, profile.PolySeg.ToPoint3DArray().Select(p => (p.X, p.Y)));
                Assert.Equal(500.0, profile.CurveLengths[100.0]);
            }
        }
    }
}
