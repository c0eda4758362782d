using System;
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

        private static HorizontalAlignment ImportAfterAStraight(params string[] arcRows)
        {
            using (var run = new PartRun(typeof(TITImporter)))
            {
                var file = run.Write("road.gdd", string.Join("\n", new[] { Row(1, 0, 0, 0, 0), Row(1000, 100, 500, 1000, 600) }.Concat(arcRows)) + "\n");
                Assert.NotEqual(HostRunner.Failed, run.Runner.Import(file));
                return run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single().HorizontalAlignment;
            }
        }

        private static void AssertVertices(HorizontalAlignment alignment, double endDirection, params (double, double)[] vertices)
        {
            Assert.Equal(vertices.Select(v => (Math.Round(v.Item1, 2), Math.Round(v.Item2, 2))),
                alignment.PolySeg.ToPoint3DArray().Select(p => (Math.Round(p.X, 2), Math.Round(p.Y, 2))));
            Assert.Equal(endDirection, alignment.EndDirection, 3);
        }

        // A positive radius turns right, a negative one left; each arc is split at its middle and keeps to its circle.
        [Fact]
        public void ARightAndALeftArcFollowTheirCirclesTangentToTheStraight()
        {
            var alignment = ImportAfterAStraight(Row(2, 0, 100, 100, 100), Row(1000, 257.0796, 600, 900, 700),
                Row(3, 0, 257.0796, -100, -100), Row(900, 414.1593, 700, 800, 800));

            AssertVertices(alignment, 0, (500, 1000), (600, 1000), (670.71, 970.71), (700, 900), (729.29, 829.29), (800, 800));
        }

        // Three quarters of a circle to the right: its centre lies beyond the chord.
        [Fact]
        public void AnArcLongerThanHalfACircleKeepsToItsCircle()
        {
            var alignment = ImportAfterAStraight(Row(2, 0, 100, 100, 100), Row(1000, 571.2389, 600, 900, 500));

            AssertVertices(alignment, Math.PI / 2, (500, 1000), (600, 1000), (670.71, 829.29), (500, 900));
        }
    }
}
