using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 115: a NYL profile file (.nyf) on its own goes to the TIT importer, which makes an alignment named after the file and
    // its profile from the file's station/elevation lines (a third number is the vertical curve length at that point).
    public class NylTests
    {
        private const string Header = "PROFILE\nROAD 1\nVERSION 2\nSTATION ELEVATION CURVE\n";

        [Fact]
        public void TheRunnerImportsAProfileFileAsTheVerticalAlignmentOfANewAlignment()
        {
            using (var run = new PartRun(typeof(TITImporter)))
            {
                var file = run.Write("road.nyf", Header + "0.000 100.000\n50.000 102.000 20.000\n100.000 101.000\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single();
                Assert.Equal("road", view.HorizontalAlignment.Name);
                var profile = Assert.Single(view.VerticalAlignments);
                Assert.Equal("road-Profile", profile.Name);
                Assert.Equal(0.0, profile.BeginningStation);
                Assert.Equal(100.0, profile.BeginningElevation.Value);
                var points = profile.PolySeg.ToPoint3DArray().Select(p => (p.X, p.Y)).ToArray();
                Assert.Equal(new[] { (0.0, 100.0), (50.0, 102.0), (100.0, 101.0) }, points);
                Assert.Equal(20.0, profile.CurveLengths[50.0]);
                Assert.Contains("Alignment imported: road using ROAD.NYF", run.Output.ToString());
            }
        }

        [Fact]
        public void ALineThatIsNotStationAndElevationStopsTheProfileWithAnError()
        {
            using (var run = new PartRun(typeof(TITImporter)))
            {
                var file = run.Write("road.nyf", Header + "0.000 100.000\nstation 50 102\n100.000 101.000\n");

                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));

                Assert.Contains("Error: Line 1 was not handled correctly.\troad.nyf\tthe line's class is not known.", run.Output.ToString());
                var view = run.Runner.Project.GetMemberContainer(MandatoryContainers.ProfileViews).OfType<ProfileView>().Single();
                // Only the line before the mistake was taken: the profile's beginning.
                var profile = view.VerticalAlignments.Single();
                Assert.Equal(100.0, profile.BeginningElevation.Value);
                Assert.Null(profile.PolySeg);
            }
        }
    }
}
