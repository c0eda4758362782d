/*
 * Tests the Excel takeoff report at two levels. The first runs the report command through a host
 * runner to check its licence stop, that its panel opens, and that report data is dropped after an
 * area-of-interest error. The second feeds ExcelReport a hand-built QuantitiesDataSet. Those
 * report tests write a workbook beside the project's file name, reopen it through Excel interop
 * and read cells by address, so they pin down each sheet's row and column layout. Each test that
 * writes a file deletes it or its folder as its last step, which is skipped when an earlier assert
 * fails.
 */
using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Microsoft.Office.Interop.Excel;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's Excel takeoff report (what 027's takeoff report command makes for the Excel styles).</summary>
    [Collection("Host runner")]
    public class ExcelReportTests
    {
        [Fact]
        public void TheRunnerStopsTheTakeoffReportAtItsLicence()
        {
            // Each runner test builds its own runner rather than using a field, so the runner
            // lives only as long as that test.
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(Takeoff.UI.TakeoffReportCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new Takeoff.UI.TakeoffReportCmd().Key, new object[0]));
        }

        [Fact]
        public void BehindTheLicenceTheTakeoffReportOpensItsPanel()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(Takeoff.UI.TakeoffReportCmd).Assembly.Location);
            // The settings get existing and design surface serial numbers 1 and 2 and an empty
            // area-of-interest collection before the command runs; no surfaces are added to match
            // those numbers here.
            var settings = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(runner.Project.VceCoreProject);
            settings.ExistingSurface = 1;
            settings.DesignSurface = 2;
            var selections = runner.Project.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.SelectionSetContainer);
            settings.AOI_Collections = (Brimeto.Vce.Core.Components.StaticSelection)selections.Add(typeof(Brimeto.Vce.Core.Components.StaticSelection).GUID);
            var command = new Takeoff.UI.TakeoffReportCmd();
            var form = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.Form;
            // The main window is shown before Execute because a WinForms control only reports
            // Visible as true when its parent form is shown; the finally block closes the form
            // even when an assert fails.
            form.Show();
            try
            {
                command.Execute();

                // The panel is laid out from its form resources, shown, and puts the host's five report tools on the toolbar.
                Assert.True(command.CommandUI.Visible);
                Assert.Equal(5, command.InternalTools.Length);
            }
            finally
            {
                form.Close();
            }
        }

        // An area of interest whose boundary is not closed is a calculation error; asked whether to go on without its data,
        // the unattended user cancels, and the report data is not made.
        [Fact]
        public void CancellingAtTheAreaOfInterestErrorStopsTheReport()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(Takeoff.UI.TakeoffReportCmd).Assembly.Location);
            var project = runner.Project.VceCoreProject;
            var world = (WorldView)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView);
            var settings = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(project);
            // With slopes 0 and 1 the existing surface is flat at 0, and the design runs from -5
            // at x = 0 to 5 at x = 10, crossing it at x = 5.
            settings.ExistingSurface = Surface(world, 0).SerialNumber;
            settings.DesignSurface = Surface(world, 1).SerialNumber;
            var open = world.Add<Brimeto.Vce.Alignment.Linestring.Linestring>();
            // The three points run from (1,1) to (4,4) and never return to (1,1), so the boundary
            // is left open.
            open.Append(new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { new Point3D(1, 1, 0), new Point3D(4, 1, 0), new Point3D(4, 4, 0) }));
            var aoi = world.Add<StaticSelection>();
            aoi.Name = "Open";
            aoi.Add(open.SerialNumber);
            // The open area is the only area of interest, and ReportData starts unset so the final
            // assert can see whether generation filled it.
            var reportSettings = new TakeoffReportSettings { PrintVolumesSection = true, IndividualSiteRegions = true, AreasOfInterest = new System.Collections.Generic.List<UserSelection> { aoi } };

            using (var panel = new Takeoff.UI.TakeoffReportCmdUI(new Takeoff.UI.TakeoffReportCmd()))
            {
                // GenerateReportData is private and takes the report settings; a false result is
                // the cancelled run.
                var generate = panel.GetType().GetMethod("GenerateReportData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Assert.False((bool)generate.Invoke(panel, new object[] { reportSettings }));
            }
            Assert.Null(reportSettings.ReportData);
        }

        /// <summary>A surface over the square (0,0)-(10,10) whose height is slope * (x - 5).</summary>
        private static Model3D Surface(WorldView world, double slope)
        {
            var surface = world.Add<Model3D>();
            surface.Vertices.Add(new Point3D(0, 0, -5 * slope));
            surface.Vertices.Add(new Point3D(10, 0, 5 * slope));
            surface.Vertices.Add(new Point3D(10, 10, 5 * slope));
            surface.Vertices.Add(new Point3D(0, 10, -5 * slope));
            // Two triangles split the square along its (0,0)-(10,10) diagonal; the indices refer
            // to the four vertices in the order they were added.
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return surface;
        }

        [Fact]
        public void TheBulkQuantitiesSheetShowsTheBalanceBorrowAndWaste()
        {
            // A folder with a GUID name under the temp path keeps this run's workbook apart from
            // others, because the report is written beside the project file.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var project = new Project("Site") { FileName = Path.Combine(folder, "Site.vce") };
            var data = new QuantitiesDataSet();
            var row = (QuantitiesDataSet.StatisticsRow)data.Statistics.NewRow();
            // The statistics are stored signed. The negative bank excess and borrow pit are
            // expected on the sheet as 120 and 30, and the positive waste stays 15.
            row.BankExcess = -120.0;
            row.BankBorrowPit = -30.0;
            row.LooseWaste = 15.0;
            row.IsDash = false;
            data.Statistics.Rows.Add(row);
            var settings = new TakeoffReportSettings { ReportData = data, PrintVolumesSection = true };

            var report = new ExcelReport(project);
            report.InitializeSettings(null);
            Assert.True(report.CreateExcelReport(settings, false));

            Assert.Equal("", report.ErrorMessage);
            // The workbook takes the project file's name and folder with the extension changed, so
            // Site.vce becomes Site.xlsx.
            Assert.Equal(Path.Combine(folder, "Site.xlsx"), report.FileName);
            var book = new Application().Workbooks.Open(report.FileName);
            // Only the volumes section was asked for, so a single sheet is expected.
            Assert.Equal(1, book.Sheets.Count);
            var sheet = (Worksheet)book.Sheets[1];
            // Row 2: the bank excess (a shortfall, so its label is the subtraction one); row 3: the borrow pit; row 4: the waste.
            Assert.Equal(120.0, sheet.Range["B2"].Value);
            Assert.Equal(30.0, sheet.Range["B3"].Value);
            Assert.Equal(15.0, sheet.Range["B4"].Value);
            // Rows 2 and 3 must carry different labels; the label texts themselves are not
            // checked.
            Assert.NotEqual(sheet.Range["A2"].Value, sheet.Range["A3"].Value);
            // The deletion is recursive, so the workbook inside the folder goes as well.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithoutReportDataNoWorkbookIsMade()
        {
            var report = new ExcelReport(new Project("Empty"));
            // The settings ask for the volumes section but carry no ReportData, so the call
            // returns false and FileName stays null.
            Assert.False(report.CreateExcelReport(new TakeoffReportSettings { PrintVolumesSection = true }, true));
            Assert.Null(report.FileName);
        }

        // The design lengths sheet lists the rows by category and splits each displayed length into its number and unit,
        // a slope length going to the slope columns. Its totals check then reads the part's string table, which is hidden
        // (not in the repo): the run reports that and keeps what it wrote.
        [Fact]
        public void DesignLengthsAreSortedAndSplitIntoNumberAndUnit()
        {
            // The project file name is a GUID path under the temp folder that is never created; it
            // only decides where the workbook is written.
            var project = new Project("Lengths") { FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vce") };
            var data = new QuantitiesDataSet();
            // Kerb comes before Ditch in the input, so the order checked below, Ditch in row 4 and
            // Kerb in row 5, comes from sorting by category.
            foreach (var (category, length, slope) in new[] { ("Kerb", "12.5 m", false), ("Ditch", "3 m", true) })
            {
                var row = (QuantitiesDataSet.DesignLengthQuantitiesRow)data.DesignLengthQuantities.NewRow();
                row.UserCategory = category;
                row.AOI = "Site";
                row.IsMaterial = false;
                row.Improvement = category;
                row.LayerCategory = "Lines";
                // DisplayLength holds the number and the unit in one string separated by a space,
                // and SlopeLengthFlag decides which pair of columns receives them.
                row.DisplayLength = length;
                row.SlopeLengthFlag = slope;
                row.UnitPrice = "";
                row.Price = 0.0;
                data.DesignLengthQuantities.Rows.Add(row);
            }
            var report = new ExcelReport(project);
            Assert.True(report.CreateExcelReport(new TakeoffReportSettings { ReportData = data, PrintSiteImprovementQuantitiesSection = true }, false));

            // The error message only has to mention resources, while CreateExcelReport still
            // returns true.
            Assert.Contains("resources", report.ErrorMessage);
            var sheet = (Worksheet)new Application().Workbooks.Open(report.FileName).Sheets[1];
            Assert.Equal("Ditch", sheet.Range["A4"].Value);
            Assert.Equal("", sheet.Range["E4"].Value);
            // Ditch is a slope length, so its plain length column E is empty and its 3 and m sit
            // in G and H; Kerb's 12.5 and m sit in E and F.
            Assert.Equal(3.0, sheet.Range["G4"].Value);
            Assert.Equal("m", sheet.Range["H4"].Value);
            Assert.Equal("Kerb", sheet.Range["A5"].Value);
            Assert.Equal(12.5, sheet.Range["E5"].Value);
            Assert.Equal("m", sheet.Range["F5"].Value);
            File.Delete(report.FileName);
        }

        // The bid items sheet puts a row's quantity in the columns of its kind (the site improvement kind the report data
        // writes into the row's type): an area's number and unit in D and E, a count in H.
        [Fact]
        public void BidItemsGoToTheColumnsOfTheirKind()
        {
            var project = new Project("Bids") { FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vce") };
            var data = new QuantitiesDataSet();
            // Type 1 carries an area with a unit and type 3 a bare count, one row of each.
            foreach (var (type, value) in new[] { (1, "120.5 m²"), (3, "4") })
            {
                var row = data.BidPriceSummary.NewBidPriceSummaryRow();
                row.Type = type;
                row.UserCategory = "Paving";
                row.Improvement = "Asphalt";
                row.LayerCategory = "Top";
                row.Value = value;
                row.UnitPrice = "2.50";
                row.Price = 10.0;
                data.BidPriceSummary.Rows.Add(row);
            }
            var report = new ExcelReport(project);
            Assert.True(report.CreateExcelReport(new TakeoffReportSettings { ReportData = data, PrintSiteImprovementQuantitiesSection = true }, false));

            Assert.Equal("", report.ErrorMessage);
            var sheet = (Worksheet)new Application().Workbooks.Open(report.FileName).Sheets[1];
            Assert.Equal("Asphalt", sheet.Range["B3"].Value);
            Assert.Equal("120.5", sheet.Range["D3"].Value);
            Assert.Equal("m²", sheet.Range["E3"].Value);
            // Each row leaves the other kind's columns empty: H3 for the area row and D4 for the
            // count row.
            Assert.Null(sheet.Range["H3"].Value);
            Assert.Null(sheet.Range["D4"].Value);
            Assert.Equal(4.0, Convert.ToDouble(sheet.Range["H4"].Value));
            Assert.Equal("2.50", sheet.Range["I4"].Value);
            File.Delete(report.FileName);
        }
    }
}
