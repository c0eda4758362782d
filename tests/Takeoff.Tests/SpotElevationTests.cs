using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's spot elevation command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class SpotElevationTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public SpotElevationTests()
        {
            runner.Start(typeof(SpotElevation).Assembly.Location);
            project = runner.Project.VceCoreProject;
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("OpenSpotElevationUI", () => new HostCommand("OpenSpotElevationUI"));
        }

        private static object Call(Control panel, string name, params object[] args)
            => panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        /// <summary>The panel opened on texts, the point at each text's insertion.</summary>
        private SpotElevationUI Panel()
        {
            var panel = new SpotElevationUI(new SpotElevation());
            Call(panel, "OnLoad", EventArgs.Empty);
            Field<CheckBox>(panel, "AddIndicatorCheckBox").Checked = true;
            Field<ComboBox>(panel, "IndicatorCombo").SelectedIndex = 0;
            return panel;
        }

        private TextEntity Label(string elevation, double x, double y)
        {
            var text = ((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView)).Add<TextEntity>();
            text.TextString = elevation;
            text.AlignmentPoint = new Point3D(x, y, 0);
            return text;
        }

        [Fact]
        public void TheRunnerStopsSpotElevationAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("SpotElevationCommand", new object[0]));
        }

        // Behind the licence: an elevation label becomes a survey point at its insertion, at the height it reads. The first label of
        // a prefix/suffix style only lists the style (089's TextPrefixSuffix.Add answers whether the style was listed already).
        [Fact]
        public void AnElevationTextBecomesAPointAtItsHeight()
        {
            var first = Label("12.5", 3, 4);
            var text = Label("13.0", 6, 4);
            using (var panel = Panel())
            {
                Field<MemberSelection>(panel, "m_memberSelection").SetSelection(project, new[] { first.SerialNumber, text.SerialNumber });
                Call(panel, "m_ok_Click", panel, EventArgs.Empty);
            }
            var point = Assert.Single(Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project).OfType<Brimeto.Vce.Coordinates.Point>());
            Assert.Equal("1", point.PointID);
            Assert.Equal((6.0, 4.0, 13.0), (point.Position.X, point.Position.Y, point.Position.Z));
        }

        // A label whose first line is a note takes its height from the line below that holds the number.
        [Fact]
        public void ALabelTakesItsHeightFromItsNumberLine()
        {
            var first = Label("EL 12.5", 3, 4);
            var text = ((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView)).Add<MText>();
            text.TextString = "SPOT\nEL 13.0";
            text.AlignmentPoint = new Point3D(6, 4, 0);
            using (var panel = Panel())
            {
                Field<MemberSelection>(panel, "m_memberSelection").SetSelection(project, new[] { first.SerialNumber, text.SerialNumber });
                Call(panel, "m_ok_Click", panel, EventArgs.Empty);
            }
            var point = Assert.Single(Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project).OfType<Brimeto.Vce.Coordinates.Point>());
            Assert.Equal(13.0, point.Position.Z);
        }

        // The indicator list offers the parts of the label while the indicator is part of it (the box checked), and the kinds
        // of indicator otherwise, as the points are placed by it.
        [Fact]
        public void TheIndicatorListFollowsTheAddIndicatorBox()
        {
            using (var panel = Panel())
            {
                var indicators = Field<ComboBox>(panel, "IndicatorCombo");
                Assert.EndsWith("SpotElevation_IndicatorPart_0", (string)indicators.Items[0]);
                Field<CheckBox>(panel, "AddIndicatorCheckBox").Checked = false;
                Assert.EndsWith("SpotElevation_IndicatorType_0", (string)indicators.Items[0]);
            }
        }

        // The pad text dialog's grid sorted by name (a header click): deleting its first row gives that row's prefix back to the
        // list, not the one the table holds first.
        [Fact]
        public void DeletingARowOfTheSortedPrefixGridGivesItsOwnPrefixBack()
        {
            var prefixes = new System.Collections.Generic.List<Takeoff.Reports.PPPrefix> { new Takeoff.Reports.PPPrefix("A", ""), new Takeoff.Reports.PPPrefix("B", "") };
            using (var dialog = new PadTextDlg(prefixes, new SpotElevation()))
            {
                // The stand-in grid has no band until it is bound: an empty table of the dialog's columns gives the band the
                // dialog's designer set up.
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "presetGrid");
                grid.DataSource = Call(dialog, "CreateDataTable");
                Call(dialog, "PadTextDlg_Load", dialog, EventArgs.Empty);
                var list = Field<ListBox>(dialog, "presetListBox");
                for (int i = 0; i < 2; i++)
                {
                    list.SelectedIndex = 0;
                    Call(dialog, "OnAdd", dialog, EventArgs.Empty);
                }
                grid.DataSource = new System.Data.DataView(Field<System.Data.DataTable>(dialog, "prefixTable")) { Sort = "名前 DESC" };
                grid.ActiveRow = grid.Rows[0];
                Call(dialog, "OnDel", dialog, EventArgs.Empty);
                Assert.Same(prefixes[1], Assert.Single(list.Items.Cast<object>()));
            }
        }

        // With nothing picked the panel marks the selection and makes no point.
        [Fact]
        public void NothingPickedIsRefused()
        {
            using (var panel = Panel())
            {
                Call(panel, "m_ok_Click", panel, EventArgs.Empty);
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "m_StatusProvider").GetError(Field<MemberSelection>(panel, "m_memberSelection")));
            }
            Assert.Empty(Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project).OfType<Brimeto.Vce.Coordinates.Point>());
        }
    }
}
