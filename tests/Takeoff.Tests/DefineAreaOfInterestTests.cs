/*
 * Checks the define-area-of-interest command in two ways. The host runner refuses it at its
 * licence, and the panel is built directly with its private members reached through reflection.
 * The constructor starts the runner on the command's assembly and registers three host commands
 * before any test builds a panel, because the panel looks them up by key for its toolbar. The
 * panel tests read the private location edit and its status provider to see the validation result
 * that Apply or IsCoordinateValid leaves behind.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's define-area-of-interest command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class DefineAreaOfInterestTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own runner;
        /// its output goes to a StringWriter that is not kept.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// A blank 16 by 16 bitmap is enough for the toolbar image, and a new one is made on
            /// each read.
            /// </summary>
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public DefineAreaOfInterestTests()
        {
            runner.Start(typeof(DefineAreaOfInterest2).Assembly.Location);
            // Each key is registered with a factory that returns a HostCommand answering that same
            // key, so the panel's lookup finds it.
            foreach (var key in new[] { "9F3391FE-EEA2-4EE6-84FC-FD3482A8ED3A", "ACC46601-4DC5-4D17-9DA9-C04D4C6D05A1", "FC2EEB60-79FF-4C31-9719-C07D7DDD86AC" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
        }

        [Fact]
        public void TheRunnerStopsDefineAreaOfInterestAtItsLicence()
        {
            // The key is read from a fresh command instance, so the test follows whatever key the
            // command declares.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new DefineAreaOfInterest2().Key, new object[0]));
        }

        // Behind the licence: applying with no area picked creates nothing and marks the location as missing.
        [Fact]
        public void ApplyingWithoutAPickedAreaIsRefused()
        {
            using (var panel = new DefineAreasOfInterest2UI(new DefineAreaOfInterest2()))
            {
                // Apply is private, so it is found by name with instance and non-public flags; the
                // null argument list means it is called with no parameters.
                panel.GetType().GetMethod("Apply", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
                var location = (Control)panel.GetType().GetField("locationEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                var status = (StatusProvider)panel.GetType().GetField("statusProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                // Any non-empty error text on the location edit counts as the refusal; the wording
                // is not checked.
                Assert.NotEqual(string.Empty, status.GetError(location));
            }
        }

        // Behind the licence: a location typed in (no point name, no coordinate system) counts as a valid location.
        [Fact]
        public void ATypedLocationIsValid()
        {
            using (var panel = new DefineAreasOfInterest2UI(new DefineAreaOfInterest2()))
            {
                var location = (CoordinateEdit)panel.GetType().GetField("locationEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                location.SetCoordinate(new Brimeto.Vce.Geometry.Point3D(5, 5, 0), Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
                // IsCoordinateValid takes the edit and a second argument, passed here as null, and
                // returns a bool that is unboxed for the assert.
                Assert.True((bool)panel.GetType().GetMethod("IsCoordinateValid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { location, null }));
            }
        }
    }
}
