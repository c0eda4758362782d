using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's surface cross-section sheets: the command through the host runner, and the panel's layout of the figures of
    /// 3D lines made here (line i runs from (0, 10 i, 5) to (100, 10 i, 15)) in a sheets' area from (10, 10) to (410, 310) of an
    /// A3 sheet set, two columns by three rows of cells, each 200 by 100.</summary>
    public class CrossSectionSheetsTests
    {
        [Fact]
        public void TheSheetsCommandStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("CreateSurfaceCrossSectionSheetsCmd", new object[0]));
        }

        /// <summary>
        /// The lines lie at y = 10 i, with z running from 5 to 15 along each line. The sheet set is
        /// 420 by 297 and the text style height is 1.
        /// </summary>
        private static (CreateSurfaceCrossSectionSheetsCmdUI panel, Project project, PolyLine[] lines, SheetSetBase sheetSet) Panel(int lineCount)
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            var project = runner.Project.VceCoreProject;
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var lines = Enumerable.Range(0, lineCount).Select(i =>
            {
                var line = world.Add<PolyLine>();
                line.Name = "L" + i;
                line.AddNode(new PolyLine.PolyLineNode { X = 0, Y = 10 * i, Z = 5 });
                line.AddNode(new PolyLine.PolyLineNode { X = 100, Y = 10 * i, Z = 15 });
                return line;
            }).ToArray();
            var sheetSet = PlanSetSheetView.GetPlanSetContainer(project).Add<SheetSetBase>();
            sheetSet.PrintedWidth = 420;
            sheetSet.PrintedHeight = 297;
            var style = project.GetMemberContainer(MandatoryContainers.TextStyles).Add<Brimeto.Vce.Core.Components.TextStyle>();
            style.Name = "Standard";
            style.Height = 1;

            // Behind the licence the panel's constructor stops at the string table (ThePanelStopsAtTheHiddenStringTable): the panel's
            // jobs are reached on a panel whose constructor has not run, given its controls (all but the surface grids, whose
            // constructor reads the string table) and its state.
            var panel = (CreateSurfaceCrossSectionSheetsCmdUI)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CreateSurfaceCrossSectionSheetsCmdUI));
            // DeclaredOnly keeps to the panel's own fields. Base-class fields stay null.
            foreach (var field in typeof(CreateSurfaceCrossSectionSheetsCmdUI).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if ((typeof(Control).IsAssignableFrom(field.FieldType) || typeof(DataGridViewColumn).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(StatusProvider))
                    && field.FieldType != typeof(GridEntityAndLayer))
                    field.SetValue(panel, System.Activator.CreateInstance(field.FieldType));
            Set(panel, "_project", project);
            Set(panel, "_queryTextMetrics", new FixedWidthTextMetrics());
            Set(panel, "_lineSet", new List<uint>());
            Set(panel, "_sectionIntervalArray", new[] { 1.0, 2.0, 2.5, 5.0 });
            // With adding rows allowed, the grid would hold an extra new-row entry, and Rows.Count
            // would no longer equal the number of listed lines.
            Get<DataGridView>(panel, "dataGridView1").AllowUserToAddRows = false;
            // The columns are added by hand because the constructor that would add them never
            // runs; without them the rows have no cells.
            Get<DataGridView>(panel, "dataGridView1").Columns.AddRange(Get<DataGridViewColumn>(panel, "FileName_Value"), Get<DataGridViewColumn>(panel, "Paste_Icon"));
            foreach (var (name, value) in new[] { ("VerticalRulernumericEdit", 1.0), ("LTIntervalnumericEdit", 1.0), ("HoizontalRulernumericEdit", 10.0), ("_horizontalRulerIntervalEdit", 1.0), ("_verticalExaggerationEdit", 1.0), ("_firstSheetNumberEdit", 1.0) })
                Get<NumericEdit>(panel, name).Value = value;
            Get<TextBox>(panel, "_firstSymbolTextBox").Text = "1";
            Get<RadioButton>(panel, "_autoScaleRadioButton").Checked = true;   // the automatic scale
            Get<RadioButton>(panel, "_line3DFigureRadioButton").Checked = true;     // the figure of each 3D line
            Get<Brimeto.Vce.UI.Controls.TextStyle>(panel, "mTextStyleTextStyle").SelectBySerialNumber(style.SerialNumber, project);
            var picker = Get<ComboBoxEntityPicker>(panel, "OPEDEntityPicker");
            picker.SetEntityType(typeof(SheetSetBase), true);
            picker.SelectBySerialNumber(sheetSet.SerialNumber);
            // The area is 400 by 300, so 2 columns by 3 rows gives cells of 200 by 100.
            Get<CoordinateEdit>(panel, "_areaFirstCornerEdit").SetCoordinate(new Point3D(10, 10, 0), project);
            Get<CoordinateEdit>(panel, "_areaSecondCornerEdit").SetCoordinate(new Point3D(410, 310, 0), project);
            Get<NumericEdit>(panel, "_columnCountEdit").Value = 2;   // columns
            Get<NumericEdit>(panel, "_rowCountEdit").Value = 3;   // rows
            Get<TextBox>(panel, "_lineNamePrefixTextBox").Text = "S";
            Get<MemberSelection>(panel, "memberSelection1").SetSelection(project, lines.Select(l => l.SerialNumber));
            return (panel, project, lines, sheetSet);
        }

        /// <summary>
        /// Only non-public instance fields are found. A misspelled name makes GetField return null,
        /// and the call then fails with a NullReferenceException.
        /// </summary>
        private static void Set(object panel, string field, object value) => panel.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, value);

        private static T Get<T>(object panel, string field) => (T)panel.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);

        private static object Call(object panel, string method, params object[] arguments)
        {
            try
            {
                // Invoke wraps whatever the method throws in a TargetInvocationException.
                return panel.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, arguments);
            }
            catch (TargetInvocationException e)
            {
                // The inner exception is rethrown with its own stack, so Assert.Throws sees its
                // real type, such as MissingManifestResourceException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // This line is never reached, but the compiler cannot tell that Throw does not
                // return, and the catch path needs an ending.
                throw;
            }
        }

        private static List<SurfaceCrossSectionFigureBuilder> Layout(CreateSurfaceCrossSectionSheetsCmdUI panel)
            => (List<SurfaceCrossSectionFigureBuilder>)Call(panel, "CreateCrossSectionSheetBuilderList");

        [Fact]
        public void EachLineGetsACellInTurnAtTheScaleGiven()
        {
            var (panel, _, _, _) = Panel(7);
            // The selected lines are listed in the grid. The layout only uses lines that are
            // listed there.
            Call(panel, "OnAddClick", null, null);
            Get<RadioButton>(panel, "_autoScaleRadioButton").Checked = false;
            Get<RadioButton>(panel, "_givenScaleRadioButton").Checked = true;   // the scale given
            Get<NumericEdit>(panel, "SectionIntervalnumericEdit").Value = 100;

            var builders = Layout(panel);

            // Cells fill column by column (three rows each), each figure a tenth of the cell in from its corner; the seventh
            // line starts the next sheet in the first cell. Names are the prefix and the numbers from the first symbol (1).
            Assert.Equal(new[] { (30.0, 20.0), (30.0, 120.0), (30.0, 220.0), (230.0, 20.0), (230.0, 120.0), (230.0, 220.0), (30.0, 20.0) },
                builders.Select(b => (b.Origin.X, b.Origin.Y)));
            Assert.Equal(new[] { "S1", "S2", "S3", "S4", "S5", "S6", "S7" }, builders.Select(b => b.NameText));
            Assert.All(builders, b => Assert.Equal(100.0, b.Scale));
        }

        [Fact]
        public void TheAutomaticScaleFitsTheLargestFigureInItsCell()
        {
            var (panel, _, _, _) = Panel(2);
            Call(panel, "OnAddClick", null, null);

            var builders = Layout(panel);

            Assert.Equal(2, builders.Count);
            // Every figure is checked against the first builder's scale, so one scale serves all
            // of them.
            double scale = builders[0].Scale;
            // The figures must fit in 79% of a cell: 200 × 0.79 = 158 across and 100 × 0.79 = 79
            // down, offset included.
            Assert.All(builders, b => Assert.True(b.SizeX / scale + b.OffsetX <= 200 * 0.79 && b.SizeY / scale + b.OffsetY <= 100 * 0.79));
        }

        [Fact]
        public void LinesAreListedOnceAndMovedRowsChangeTheOrder()
        {
            var (panel, project, lines, _) = Panel(3);
            Call(panel, "OnAddClick", null, null);
            Get<MemberSelection>(panel, "memberSelection1").SetSelection(project, lines.Select(l => l.SerialNumber));
            // Adding lines that are already listed adds no rows, so the count stays at 3.
            Call(panel, "OnAddClick", null, null);   // the same lines again: already listed
            var grid = Get<DataGridView>(panel, "dataGridView1");
            Assert.Equal(3, grid.Rows.Count);

            grid.ClearSelection();
            grid.Rows[2].Selected = true;
            Call(panel, "OnToggleOnClick", null, null);   // up

            Assert.Equal(new[] { lines[0], lines[2], lines[1] }.Select(l => l.SerialNumber), grid.Rows.Cast<DataGridViewRow>().Select(r => (uint)r.Tag));
            Assert.Equal(new[] { 0.0, 20.0, 10.0 }, Layout(panel).Select(b => b.BaseLine.Point3Ds().First().Y));
        }

        [Fact]
        public void ThePanelStopsAtTheHiddenStringTable()
        {
            var metrics = new FixedWidthTextMetrics();
            Assert.Throws<MissingManifestResourceException>(() => new CreateSurfaceCrossSectionSheetsCmdUI(new CreateSurfaceCrossSectionSheetsCmd(metrics), metrics));
        }

        [Fact]
        public void NoLineListedStopsBeforeAnySheetIsMade()
        {
            var (panel, _, _, sheetSet) = Panel(1);

            // The check's message is in the part's string table, whose resource name is hidden: the run stops there.
            Assert.Throws<MissingManifestResourceException>(() => Call(panel, "CreateSheets"));
            // The check fails before any sheet is added to the set.
            Assert.Empty(sheetSet.OfType<BasicSheet>());
        }
    }
}
