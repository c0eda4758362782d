using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Reports;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>
    /// 037's finished pavement calculator: one grid cell's layer thickness and height against the design. The calculator is
    /// internal and its report's constructor reads a hidden resource, so the cell is made through reflection on a calculator
    /// built without its constructor, told only that a bottom inspection source exists.
    /// </summary>
    public class PavementCalculatorTests
    {
        private static readonly Type CalculatorType = typeof(FinishedPavementReport).Assembly.GetType("GARTEBEX.UI.Reports.FinishedPavementCalculator", true);
        private static readonly Type CellType = CalculatorType.GetNestedType("CreatingGridManager");
        private static readonly Type RoleType = CellType.GetNestedType("DataRole");
        private static readonly Assembly Reports = typeof(FinishedPavementReport).Assembly;

        private static object Cell(double designTop, double designBottom, double[] top, double[] bottom)
        {
            // GetUninitializedObject skips the calculator's constructor, so every field stays at
            // its default except the one set next.
            var calculator = FormatterServices.GetUninitializedObject(CalculatorType);
            // A non-null model in this field is what tells the cell that a bottom inspection
            // source exists.
            CalculatorType.GetField("m_insUnderInspection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(calculator, new Model3D(7));
            var cell = Activator.CreateInstance(CellType, calculator);
            // Every point lies at (5, 5) and only its height and role differ, so all of them fall
            // in one cell.
            Action<double, string> set = (z, role) => CellType.GetMethod("SetPointToRole").Invoke(cell, new object[] { new Point3D(5, 5, z), Enum.Parse(RoleType, role) });
            set(designTop, "Design");
            set(designBottom, "UnderDesign");
            foreach (var z in top) set(z, "Inspection");
            foreach (var z in bottom) set(z, "UnderInspection");
            return cell;
        }

        private static T Get<T>(object cell, string name) => (T)CellType.GetProperty(name).GetValue(cell);

        private static double Call(object cell, string name, params object[] args) => (double)CellType.GetMethod(name).Invoke(cell, args);

        [Fact]
        public void ACellsThicknessAndHeightErrorsAreItsMeasuredLayersAgainstTheDesign()
        {
            // design 0.30 thick (10.00 to 10.30); measured top 10.33/10.35 (mean 10.34), bottom 10.01/10.03 (mean 10.02)
            var cell = Cell(10.30, 10.00, new[] { 10.33, 10.35 }, new[] { 10.01, 10.03 });

            Assert.True(Get<bool>(cell, "ValidGrid"));
            // The measured thickness is 10.34 - 10.02 = 0.32 against a design thickness of 0.30,
            // giving an error of 0.02.
            Assert.Equal(0.02, Call(cell, "GetThicnessError"), 9);
            // The mean top, 10.34, minus the design top, 10.30, gives 0.04 at an offset of 0.0.
            Assert.Equal(0.04, Call(cell, "GetAltitudeError", 0.0), 9);
            Assert.False(Get<bool>(cell, "InspectionReverse"));
        }

        [Fact]
        public void SwappedLayersAreFlaggedAndStillGiveTheThickness()
        {
            // the design surfaces and the inspection sets each given the wrong way round
            var cell = Cell(10.00, 10.30, new[] { 10.01, 10.03 }, new[] { 10.33, 10.35 });

            // The swapped inputs still give 0.02, so the thickness does not depend on which layer
            // was given as top.
            Assert.Equal(0.02, Call(cell, "GetThicnessError"), 9);
            Assert.True(Get<bool>(cell, "InspectionReverse"));
            Assert.True(Get<bool>(cell, "DesignReverse"));
        }

        [Fact]
        public void ACellWithoutBottomPointsIsNotValid()
        {
            var cell = Cell(10.30, 10.00, new[] { 10.33 }, new double[0]);

            Assert.False(Get<bool>(cell, "ValidGrid"));
            // With no bottom points the thickness error is NaN rather than an exception.
            Assert.True(double.IsNaN(Call(cell, "GetThicnessError")));
        }

        /// <summary>The report's judgement of the cells' errors (metres) against a tolerance of +/-20 mm, one unit cell each.</summary>
        private static FinishedPavementReport.ReportResult Judge(double[] errors, out bool failed)
        {
            // The report's constructor is skipped. Only the heatmap colour setting is filled in,
            // with 30 grey colours and no limits.
            var report = (FinishedPavementReport)FormatterServices.GetUninitializedObject(typeof(FinishedPavementReport));
            var colours = new HeatmapColorSetting { Colors = Enumerable.Repeat(Color.Gray, 30).ToList(), Limits = new List<double>() };
            typeof(FinishedPavementReport).GetField("heatmap_colorsetting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, colours);
            var tolerance = new FinishedPavementReport.PavementToleranceSetting { MaximumTolerance = 20, MinimumTolerance = -20 };
            // Cell i spans (i, 0) to (i + 1, 1), one square unit, so three cells give an Area of
            // 3.0.
            var grids = errors.Select((e, i) => new GridData(i, 0, new Point3D(i, 1, 0), new Point3D(i + 1, 0, 0)) { InspectionData = e }).ToList();
            return report.CreateResult(tolerance, 1.0, grids, out failed);
        }

        [Fact]
        public void CellsWithinToleranceAreSummedAndPass()
        {
            var result = Judge(new[] { 0.010, -0.005, 0.002 }, out bool failed);

            Assert.False(failed);
            Assert.Equal(3, result.NumberOfPoint);
            Assert.Equal(0, result.RejectedDataCount);
            Assert.Equal(0.010, result.HighestZ, 9);
            Assert.Equal(-0.005, result.LowestZ, 9);
            Assert.Equal(0.002, result.AverageZ, 9);
            Assert.Equal(3.0, result.Area, 9);
        }

        [Fact]
        public void ACellOutOfToleranceIsRejectedAndFailsTheReport()
        {
            // 30 mm above the design: more rejected cells than the 20 % of three cells allows (none)
            var result = Judge(new[] { 0.010, -0.005, 0.030 }, out bool failed);

            Assert.True(failed);
            // The rejected cell drops out of NumberOfPoint (3 - 1 = 2), yet its 0.030 is still
            // reported as HighestZ.
            Assert.Equal(2, result.NumberOfPoint);
            Assert.Equal(1, result.RejectedDataCount);
            Assert.Equal(0.030, result.HighestZ, 9);
        }

        // 037's bottom-point (mode) errors of cells whose points all lie beyond the design surface's edge.
        [Fact]
        public void ABottomPointCellBeyondTheDesignSurfaceHasNoHeightInsteadOfAborting()
        {
            // This builds the cell the same way as Cell, but keeps the types at hand so the
            // inspection mode and surfaces can be set too.
            var calculatorType = Reports.GetType("GARTEBEX.UI.Reports.FinishedPavementCalculator", true);
            var cellType = calculatorType.GetNestedType("CreatingGridManager");
            var calculator = FormatterServices.GetUninitializedObject(calculatorType);
            calculatorType.GetField("m_insUnderInspection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(calculator, new Model3D(7));
            var cell = Activator.CreateInstance(cellType, calculator);
            var roleType = cellType.GetNestedType("DataRole");
            Action<double, string> set = (z, role) => cellType.GetMethod("SetPointToRole").Invoke(cell, new object[] { new Point3D(5, 5, z), Enum.Parse(roleType, role) });
            set(10.30, "Design");
            set(10.00, "UnderDesign");
            set(10.33, "Inspection");
            set(10.01, "UnderInspection");
            // In BottomPoint mode the height comes from these surfaces rather than from the design
            // points set above.
            cellType.GetProperty("InspectionValue").SetValue(cell, FinishedPavementReport.InspectionValue.BottomPoint);
            cellType.GetProperty("DesignSurface").SetValue(cell, new Model3D(8));
            cellType.GetProperty("UnderDesignSurface").SetValue(cell, new Model3D(9));

            // NaN here means the cell yields no height, where the test name says it would
            // otherwise abort.
            Assert.True(double.IsNaN((double)cellType.GetMethod("GetAltitudeError").Invoke(cell, new object[] { 0.0 })));
        }

        [Fact]
        public void TheModeErrorOfPointsOffTheSurfaceIsZeroLikeTheirAverage()
        {
            var pointType = Reports.GetType("GARTEBEX.UI.Reports.Point", true);
            // Point is internal, so the list is built with MakeGenericType to match the parameter
            // type of the private static error methods.
            var points = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(pointType));
            points.Add(Activator.CreateInstance(pointType, new Point3D(5, 5, 10.3)));
            var calculatorType = Reports.GetType("GARTEBEX.UI.Reports.FinishedReportCalculator", true);
            Func<string, double> error = name => (double)calculatorType.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { points, new Model3D(8) });

            // A point off the surface contributes no error, so the average and mode methods agree
            // at 0.0.
            Assert.Equal(0.0, error("GetAverageError"));
            Assert.Equal(0.0, error("GetModeError"));
        }
    }
}
