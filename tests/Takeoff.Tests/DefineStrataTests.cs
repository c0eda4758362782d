using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's define-strata command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class DefineStrataTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public DefineStrataTests()
        {
            runner.Start(typeof(DefineStrata).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsDefineStrataAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new DefineStrata().Key, new object[0]));
        }

        // Behind the licence: a project with no construction materials has nothing to assign to strata, so the settings
        // dialog is not opened and the user is told why.
        [Fact]
        public void StrataWithoutConstructionMaterialsAreRefused()
        {
            new DefineStrata().Execute();

            Assert.Contains("no construction materials", VceMessageBox.LastMessage);
        }
    }
}
