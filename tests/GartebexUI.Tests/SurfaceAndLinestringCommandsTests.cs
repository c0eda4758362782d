using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's closed-linestrings, point-cloud section-line and optimize-surface commands through the host runner: each is
    /// registered and stops at the licence.</summary>
    public class SurfaceAndLinestringCommandsTests
    {
        /// <summary>
        /// Keys are matched as plain strings, so a GUID key is registered and run just like a class
        /// name.
        /// </summary>
        [Theory]
        [InlineData("CreateClosedLinestringsFromLinesCmd")]
        [InlineData("CreatePointCloudSectionLinesCmd")]
        [InlineData("8FFA9D41-8AE2-4B6E-92B0-F108CE5A8AEA")]
        public void TheCommandStopsAtTheLicence(string key)
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            // Registration is asserted first, so an unregistered key fails here rather than
            // showing up as a licence result.
            Assert.Contains(key, BrimetoOffice.TheOffice.CommandProcessor.CommandList);

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
            Assert.Contains("not licensed: " + key, output.ToString());
        }
    }
}
