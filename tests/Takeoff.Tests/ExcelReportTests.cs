using System;
using System.IO;
using Brimeto.Vce.Core.Components;
using Microsoft.Office.Interop.Excel;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's Excel takeoff report (what 027's takeoff report command makes for the Excel styles).</summary>
    public class ExcelReportTests
    {
        [Fact]
        public void TheBulkQuantitiesSheetShowsTheBalanceBorrowAndWaste()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var project = new Project("Site") { FileName = Path.Combine(folder, "Site.vce") };
            var data = new QuantitiesDataSet();
            var row = (QuantitiesDataSet.StatisticsRow)data.Statistics.NewRow();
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
            Assert.Equal(Path.Combine(folder, "Site.xlsx"), report.FileName);
            var book = new Application().Workbooks.Open(report.FileName);
            Assert.Equal(1, book.Sheets.Count);
            var sheet = (Worksheet)book.Sheets[1];
            // Row 2: the bank excess (a shortfall, so its label is the subtraction one); row 3: the borrow pit; row 4: the waste.
            Assert.Equal(120.0, sheet.Range["B2"].Value);
            Assert.Equal(30.0, sheet.Range["B3"].Value);
            Assert.Equal(15.0, sheet.Range["B4"].Value);
            Assert.NotEqual(sheet.Range["A2"].Value, sheet.Range["A3"].Value);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithoutReportDataNoWorkbookIsMade()
        {
            var report = new ExcelReport(new Project("Empty"));
            Assert.False(report.CreateExcelReport(new TakeoffReportSettings { PrintVolumesSection = true }, true));
            Assert.Null(report.FileName);
        }
    }
}
