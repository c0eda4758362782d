using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's calibration import through the host runner.</summary>
    public class MobileMappingCalibrationTests
    {
        // The import needs the mobile-mapping licence; the host stand-in grants none, so it stops before asking for a file.
        [Fact]
        public void ImportingACalibrationStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ImportCalibrationCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ImportCalibrationCmd", new object[0]));
        }
    }
}
