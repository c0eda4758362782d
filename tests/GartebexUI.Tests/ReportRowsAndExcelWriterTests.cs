/*
 * Tests the internal Excel writer and the daily as-built report creator by reflection: each test
 * builds a workbook or object, invokes a private helper by name and checks what it returns or
 * writes back into its argument array. The constructor makes a temporary folder and Dispose
 * deletes it with everything in it, so the workbooks and pictures a test writes last only for that
 * test. A renamed member surfaces as a reflection failure at run time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using GARTEBEX.UI.Reports;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>
    /// 037's daily as-built report rows and the Excel writer's column sums, column letters and pictures. The writer is internal, so it and the private helpers are reached through reflection.
    /// </summary>
    public class ReportRowsAndExcelWriterTests : IDisposable
    {
        /// <summary>
        /// Passing true makes GetType throw when the type is absent, so a missing writer fails at
        /// class load instead of yielding null.
        /// </summary>
        private static readonly Type WriterType = typeof(FinishedPavementReport).Assembly.GetType("GARTEBEX.UI.Reports.ExcelReportWriter", true);
        /// <summary>
        /// Static is included so the one flag set finds the instance helpers and the static
        /// ColumnReferenceStringToInt alike.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder
        /// and no files are shared.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ReportWriter" + Guid.NewGuid().ToString("N"));

        public ReportRowsAndExcelWriterTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>A one-sheet workbook whose columns 1 to 2 are 10 characters wide, with the default column width given or not.</summary>
        private string Workbook(double? defaultColumnWidth, uint lastSizedColumn = 2)
        {
            var path = Path.Combine(folder, "sheet.xlsx");
            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var workbook = document.AddWorkbookPart();
                var sheet = workbook.AddNewPart<WorksheetPart>();
                var format = new SheetFormatProperties { DefaultRowHeight = 15.0 };
                // Leaving the default width out forces the writer to size columns past the
                // declared range by itself.
                if (defaultColumnWidth != null)
                    format.DefaultColumnWidth = defaultColumnWidth.Value;
                // One Column element covers columns 1 to lastSizedColumn; any column after it has
                // no width of its own.
                sheet.Worksheet = new Worksheet(format, new Columns(new Column { Min = 1U, Max = lastSizedColumn, Width = 10.0, CustomWidth = true }), new SheetData());
                workbook.Workbook = new Workbook(new Sheets(new Sheet { Id = workbook.GetIdOfPart(sheet), SheetId = 1U, Name = "Report" }));
            }
            return path;
        }

        [Fact]
        public void AnElevationRoundedToTwoDecimalsIsShownAsItIs()
        {
            // GetUninitializedObject skips the constructor, so nothing it would set up runs before
            // ElevationText is called.
            var creator = FormatterServices.GetUninitializedObject(typeof(DailyAsBuiltReportCreator));
            var text = typeof(DailyAsBuiltReportCreator).GetMethod("ElevationText", Private);

            Assert.Equal("12.34", text.Invoke(creator, new object[] { 12.34 }));
            Assert.Equal("-0.07", text.Invoke(creator, new object[] { -0.07 }));
        }

        [Fact]
        public void APositionPastTheSizedColumnsOfASheetWithoutDefaultWidthFindsItsColumn()
        {
            var writer = (IDisposable)Activator.CreateInstance(WriterType, Workbook(null));
            try
            {
                // no fonts in the workbook: a digit is 1 pixel wide, so an unsized column is 8 + 5 = 13 pixels after the two of 10
                var arguments = new object[] { 25.0, 0, 0.0 };
                // Running on a task with a timeout turns an endless search into a failed test
                // instead of a hung run.
                var search = Task.Run(() => WriterType.GetMethod("xlsCoordToCell", Private).Invoke(writer, arguments));

                Assert.True(search.Wait(TimeSpan.FromSeconds(20)), "the column search did not end");
                Assert.Equal(3, arguments[1]);
                // 25 minus the 20 pixels of columns 1 and 2 leaves 5 pixels into column 3.
                Assert.Equal(5.0, arguments[2]);
            }
            finally
            {
                writer.Dispose();
            }
        }

        [Fact]
        public void APictureAreaCountsEveryColumnOfAWidthRange()
        {
            var writer = (IDisposable)Activator.CreateInstance(WriterType, Workbook(2.0, 4));
            try
            {
                // columns 1 to 4 are one range 10 wide; the area of columns 2 to 4 starts 10 pixels in and is 30 wide
                var arguments = new object[] { 2, 4, 0.0, 0.0 };
                WriterType.GetMethod("xlsMx", Private).Invoke(writer, arguments);

                Assert.Equal(10.0, arguments[2]);
                Assert.Equal(30.0, arguments[3]);
            }
            finally
            {
                writer.Dispose();
            }
        }

        [Fact]
        public void ColumnLettersCountFromTheLeft()
        {
            var number = WriterType.GetMethod("ColumnReferenceStringToInt", Private);
            Func<string, int> column = letters => (int)number.Invoke(null, new object[] { letters });

            // Letters count in base 26 with no zero, so after Z come AA and AB, two further on.
            Assert.Equal(column("Z") + 2, column("AB"));
        }

        [Fact]
        public void AJpegFileNamedDotJpegIsStoredAsAJpegPicture()
        {
            var picture = Path.Combine(folder, "photo.jpeg");
            using (var bitmap = new System.Drawing.Bitmap(4, 3))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            var path = Path.Combine(folder, "report.xlsx");
            // The writer is disposed before the workbook is reopened for reading.
            using (var writer = (IDisposable)Activator.CreateInstance(WriterType, path, true))
                WriterType.GetMethod("SetImageWithImageSize").Invoke(writer, new object[] { 0L, 0L, picture, "Photo" });

            using (var document = SpreadsheetDocument.Open(path, false))
                Assert.Equal("image/jpeg", document.WorkbookPart.WorksheetParts.Single().DrawingsPart.ImageParts.Single().ContentType);
        }
    }
}
