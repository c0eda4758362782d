/*
 * Starts the host runner from the takeoff assembly and checks the over-excavation toolbar's click
 * handler, a private static method found by reflection. Clicking the "OverExcavationCmd.INFO"
 * button must run the command registered under "ToggleInformationLabels" once.
 */
using System;
using System.IO;
using System.Reflection;
using Brimeto.Host.Runner;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's over-excavation tools on the host runner.</summary>
    [Collection("Host runner")]
    public class OverExcavationTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        /// <summary>A host command that counts its runs.</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public int Runs;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// Each run only increments Runs, so the test sees how many times the host executed it.
            /// </summary>
            public override void Execute(params object[] Parameters) => Runs++;
        }

        public OverExcavationTests()
        {
            runner.Start(typeof(MapLayersCmd).Assembly.Location);
        }

        // The panel's information-labels button runs the host's command for them.
        [Fact]
        public void TheInformationButtonRunsTheInformationLabelsCommand()
        {
            var labels = new HostCommand("ToggleInformationLabels");
            // The factory returns the same instance each time, so the runs are counted on the
            // object the test holds.
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(labels.Key, () => labels);
            var button = new ButtonTool("OverExcavationCmd.INFO");
            typeof(MapLayersCmd).Assembly.GetType("Takeoff.UI.OverExcavation.OverExcavationTools")
                .GetMethod("ToolClick", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { button, new ToolClickEventArgs(button) });
            Assert.Equal(1, labels.Runs);
        }
    }
}
