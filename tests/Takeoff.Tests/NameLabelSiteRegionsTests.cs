using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's site-region naming command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class NameLabelSiteRegionsTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        /// <summary>The host commands the panel puts on its toolbar (their keys are hidden strings, read as empty).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public override string Key => "";
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public NameLabelSiteRegionsTests()
        {
            runner.Start(typeof(NameLabelSiteRegions).Assembly.Location);
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(new HostCommand().Key, () => new HostCommand());
        }

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        [Fact]
        public void TheRunnerStopsSiteRegionNamingAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new NameLabelSiteRegions().Key, new object[0]));
        }

        // Behind the licence: the label's layer, text style and location take input only while a label is asked for; with a
        // label asked for but no site location picked, the label location's focus begins no drag.
        [Fact]
        public void TheLabelControlsFollowTheCreateLabelChoiceAndNoLabelIsDragged()
        {
            using (var panel = new NameLabelSiteRegionsUI(new NameLabelSiteRegions()))
            {
                var createLabel = Field<CheckBox>(panel, "createLabelCheckBox");
                createLabel.Checked = true;
                createLabel.Checked = false;
                Assert.False(Field<Layer>(panel, "layerControl").Enabled);
                Assert.False(Field<TextStyle>(panel, "textStyleControl").Enabled);
                Assert.False(Field<CoordinateEdit>(panel, "labelLocationEdit").Enabled);

                createLabel.Checked = true;
                Assert.True(Field<TextStyle>(panel, "textStyleControl").Enabled);
                Assert.True(Field<CoordinateEdit>(panel, "labelLocationEdit").Enabled);

                panel.GetType().GetMethod("OnLabelLocationGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                Assert.False(Field<bool>(panel, "isDragging"));
            }
        }

        // A location typed in as plain coordinates (no point ID, no coordinate system) counts as given.
        [Fact]
        public void ATypedLocationCountsAsGiven()
        {
            using (var panel = new NameLabelSiteRegionsUI(new NameLabelSiteRegions()))
            {
                var location = Field<CoordinateEdit>(panel, "locationEdit");
                location.SetCoordinate(new Brimeto.Vce.Geometry.Point3D(5, 5, 0), runner.Project.VceCoreProject);
                Assert.True((bool)panel.GetType().GetMethod("HasCoordinate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { location, null }));
            }
        }
    }
}
