using System.IO;
using Brimeto.Host.Runner;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's takeoff layers panel on the host runner.</summary>
    [Collection("Host runner")]
    public class TakeoffLayersTests
    {
        [Fact]
        public void TheRunnerStopsTakeoffLayersAtItsLicence()
        {
            // Only this one test needs a runner, so it is built here.
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(TakeoffLayers).Assembly.Location);
            // Run through the runner, the panel's command stops at its licence.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("TakeoffLayers", new object[0]));
        }
    }
}
