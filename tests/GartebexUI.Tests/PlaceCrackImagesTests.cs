using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.Import;
using GARTEBEX.UI.CrackCommands.MeasureCracks;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>054's placing of crack images by control points, through the host runner.</summary>
    public class PlaceCrackImagesTests
    {
        private const string Key = "GARTEBEX.UI.CrackCommands.MeasureCracks.PlaceCrackImagesCmd";

        [Fact]
        public void PlacingCrackImagesStopsAtTheLicenceAndBehindItWantsAnImportThenThePanelsResources()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(PlaceCrackImagesCmd).Assembly.Location);

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(Key, new object[0]));
            Assert.Contains("not licensed: " + Key, output.ToString());

            // Behind the licence: started without the import it follows, the command shows nothing.
            var command = new PlaceCrackImagesCmd();
            command.Execute();
            Assert.Null(command.CommandUI);

            // Handed the import, it makes its panel, whose form resources (no .resx in the first commit) are not in the assembly.
            command.PostProcessCommandInitialize(new ImportInfo(null, runner.Project, "cracks.gfm"));
            Assert.Same(runner.Project, command.ImportInfo.Project);
            var error = Assert.Throws<System.Resources.MissingManifestResourceException>(() => command.Execute());
            Assert.Contains("PlaceCrackImagesUI", error.Message);
        }
    }
}
