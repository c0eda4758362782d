using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's adjust-topsoil command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class AdjustTopsoilTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own runner. The
        /// runner's output goes into a writer the tests never read.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// A blank 16×16 bitmap is enough to give the toolbar an image for each registered key.
            /// </summary>
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public AdjustTopsoilTests()
        {
            runner.Start(typeof(AdjustTopsoilCmd).Assembly.Location);
            // These keys are registered before any panel is built, so the panel's toolbar finds a
            // command for each one.
            foreach (var key in new[] { typeof(TakeoffProjectSettings).FullName, "TakeoffCommand.CreateTopsoilDepthAreaCmd", "TakeoffCommand.CreateTopsoilDepthPolylineCmd", "Takeoff.AdjustTopSoilCommand" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
        }

        [Fact]
        public void TheRunnerStopsAdjustTopsoilAtItsLicence()
        {
            // With no arguments, the runner answers NotLicensed before the command body runs.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new AdjustTopsoilCmd().Key, new object[0]));
        }

        // Behind the licence: a depth area digitized with a negative stripping depth makes no line.
        [Fact]
        public void ADepthAreaWithANegativeDepthIsRefused()
        {
            using (var panel = new AdjustTopsoilUI(new AdjustTopsoilCmd()))
            {
                var depth = (Control)panel.GetType().GetField("m_cbDistanceEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                // The depth is entered as text, the way a user types it.
                depth.Text = "-1";
                var createLine = (CreateLinePanel)panel.GetType().GetField("m_cCreateLine", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                createLine.AddPoint(new Brimeto.Vce.Geometry.Point3D(0, 0, 0));
                createLine.AddPoint(new Brimeto.Vce.Geometry.Point3D(10, 0, 0));
                createLine.AddPoint(new Brimeto.Vce.Geometry.Point3D(10, 10, 0));
                // Three digitized points would make an area, but with depth -1 EndLine returns
                // null instead of a line.
                Assert.Null(createLine.EndLine());
            }
        }
    }
}
