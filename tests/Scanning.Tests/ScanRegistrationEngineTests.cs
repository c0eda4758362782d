using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's scan registration engine command (its panel holds the registration, refinement, georeferencing and
    /// automatic registration panels; it names the host's context menu command, which the runner does not have).</summary>
    public class ScanRegistrationEngineTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public ScanRegistrationEngineTests()
        {
            runner.Start(typeof(ScanRegistrationEngineCmd).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsTheCommandAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("1D66EB7F-96F3-4A10-8486-DAD640A2A386", new object[0]));
        }
    }
}
