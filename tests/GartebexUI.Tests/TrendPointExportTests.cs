using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's trend point export through the host runner: registered under its key and stopped by the licence.</summary>
    public class TrendPointExportTests
    {
        [Fact]
        public void TheTrendPointExportStopsAtTheLicence()
        {
            const string key = "87F4216C-3597-453B-9BC6-65E88FA8446A";
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Contains(key, BrimetoOffice.TheOffice.CommandProcessor.CommandList);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
            Assert.Contains("not licensed: " + key, output.ToString());
        }
    }
}
