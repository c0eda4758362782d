using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Reports;
using GARTEBEX.ViewModel.Helpers;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>
    /// 037's finished reports' grid cells: the pavement report's colour-mapped picture of the cells and the finished surface
    /// calculator's original data judged cell by cell. Both are private or internal and their owners' constructors read the
    /// hidden string table, so they are reached through reflection on objects built without their constructors.
    /// </summary>
    public class FinishedReportGridTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        [Fact]
        public void TheColourMappedPictureFillsOnlyTheCell()
        {
            var report = (FinishedPavementReport)FormatterServices.GetUninitializedObject(typeof(FinishedPavementReport));
            report.ViewDirection = new Vector3D(0, 0, 1);
            var cell = new GridData(0, 0, new Point3D(100, 110, 0), new Point3D(110, 100, 0));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            try
            {
                var made = (bool)typeof(FinishedPavementReport).GetMethod("CreateGridColorMappedImage", Members)
                    .Invoke(report, new object[] { new List<GridData> { cell }, new List<GridData>(), path });

                // a 10 m cell at 100 pixels a metre in a 1220-pixel picture: (110, 110) to (1110, 1110)
                Assert.True(made);
                using (var image = new Bitmap(path))
                {
                    Assert.Equal(Color.Green.ToArgb(), image.GetPixel(610, 610).ToArgb());
                    Assert.NotEqual(Color.Green.ToArgb(), image.GetPixel(50, 610).ToArgb());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static readonly Type CalculatorType = typeof(FinishedPavementReport).Assembly.GetType("GARTEBEX.UI.Reports.FinishedSurfaceCalculator", true);
        private static readonly Type RowType = CalculatorType.GetNestedType("OriginalDataOfCalculation");
        private static readonly Type InformationType = CalculatorType.GetNestedType("GridInformation");
        private static readonly Type ManagerType = CalculatorType.GetNestedType("CreatingGridManager");

        /// <summary>
        /// Cells of one unit each (column, row from the origin) read at the given points with their errors (metres), one
        /// original data row each, judged by a setting of +/-50 mm; the rows come back.
        /// </summary>
        private static IList Judge(params (int column, int row, double x, double y, double error)[] cells)
        {
            var calculator = FormatterServices.GetUninitializedObject(CalculatorType);
            var rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(RowType));
            var information = Activator.CreateInstance(InformationType);
            InformationType.GetField("SettingName").SetValue(information, "Flat");
            var grids = (List<GridData>)InformationType.GetField("GridData").GetValue(information);
            foreach (var c in cells)
            {
                var grid = new GridData(c.column, c.row, new Point3D(c.column, c.row + 1, 0), new Point3D(c.column + 1, c.row, 0))
                {
                    PointData = new Point3D(c.x, c.y, 10 + c.error),
                    InspectionData = c.error,
                };
                var manager = Activator.CreateInstance(ManagerType, grid);
                ManagerType.GetProperty("DesignPoint").SetValue(manager, new Point3D(c.x, c.y, 10));
                rows.Add(Activator.CreateInstance(RowType, manager));
                grids.Add(grid);
            }
            var informations = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(InformationType));
            informations.Add(information);
            CalculatorType.GetField("_originalDataOfCalculations", Members).SetValue(calculator, rows);
            CalculatorType.GetField("_gridInformations", Members).SetValue(calculator, informations);
            CalculatorType.GetField("_heatmapColorSetting", Members).SetValue(calculator,
                new HeatmapColorSetting { Colors = Enumerable.Repeat(Color.Gray, 30).ToList(), Limits = new List<double>() });
            var setting = new StandardSetting { Name = "Flat", MaximumTolerance = 50, MinimumTolerance = -50 };

            CalculatorType.GetMethod("UpdateGridInformations").Invoke(calculator, new object[] { new List<StandardSetting> { setting } });
            return rows;
        }

        private static T Get<T>(object row, string name) => (T)RowType.GetProperty(name).GetValue(row);

        [Fact]
        public void TwoNeighbouringCellsThatSelectTheSamePointEachGetTheirRowJudged()
        {
            // both cells read the point on their shared edge, 20 mm above the design
            var rows = Judge((0, 0, 1.0, 0.5, 0.02), (1, 0, 1.0, 0.5, 0.02));

            foreach (var row in rows)
            {
                Assert.Equal("Flat", Get<string>(row, "SettingName"));
                Assert.True(Get<bool>(row, "Passed"));
                Assert.Equal(0.4, Get<double>(row, "ToleranceRatio"), 9);
            }
        }

        [Fact]
        public void CellsReadAtTheirCentresEachGetTheirOwnJudgement()
        {
            // four unit cells: the one at (1.5, 0.5) is 60 mm above the design, beyond the tolerance
            var rows = Judge((0, 0, 0.5, 0.5, 0.01), (1, 0, 1.5, 0.5, 0.06), (0, 1, 0.5, 1.5, 0.02), (1, 1, 1.5, 1.5, 0.03));

            Assert.Equal(new[] { true, false, true, true }, rows.Cast<object>().Select(r => Get<bool>(r, "Passed")));
            Assert.Equal(new[] { 0.2, 1.2, 0.4, 0.6 }, rows.Cast<object>().Select(r => Math.Round(Get<double>(r, "ToleranceRatio"), 9)));
        }
    }
}
