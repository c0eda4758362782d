using System.IO;
using Brimeto.Host.Runner;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's layer standardizing command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class StandardizeLayersTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public StandardizeLayersTests()
        {
            runner.Start(typeof(StandardizeLayers).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsStandardizeLayersAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("TAKEOFF_STANDARDIZE_LAYERS", new object[0]));
        }
    }
}
