using System.IO;
using Brimeto.Host.Runner;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's elevate-pad command on the host runner. Its panel asks the host for the host's own command 3976 (its
    /// caption and image), which no part holds, so only the start is followed here.</summary>
    [Collection("Host runner")]
    public class ElevatePadTests
    {
        [Fact]
        public void TheRunnerStopsElevatePadAtItsLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ElevatePad).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Brimeto.TBCAB.Cmd.ElevatePad", new object[0]));
        }
    }
}
