using System.IO;
using System.Resources;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.ScanningCommands;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's SDE engine settings command on the host runner: its key is its name, a hidden string, so the runner
    /// registers it under its class name; every text of its panel is a hidden string too.</summary>
    public class SdeConfigTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public SdeConfigTests()
        {
            runner.Start(typeof(SdeConfigCmd).Assembly.Location);
        }

        // It needs no licence: run, it opens its panel, which stops at its first hidden string (the part's string table is not here).
        [Fact]
        public void TheRunnerRunsTheSettingsCommandUpToItsHiddenStrings()
        {
            Assert.Throws<MissingManifestResourceException>(() => runner.RunCommand("SdeConfigCmd", new object[0]));
        }

        // Its tool is never enabled on the toolbar, whatever the project.
        [Fact]
        public void ItsToolIsAlwaysDisabled()
        {
            var tool = new ButtonTool("sde");
            tool.SharedProps.Enabled = true;

            new SdeConfigCmd().UpdateTool(tool, runner.Project);

            Assert.False(tool.SharedProps.Enabled);
        }
    }
}
