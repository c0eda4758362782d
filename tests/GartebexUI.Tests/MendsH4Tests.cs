using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Reports;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>037's bottom-point (mode) errors of cells whose points all lie beyond the design surface's edge.</summary>
    public class MendsH4Tests
    {
        private static readonly Assembly Reports = typeof(FinishedPavementReport).Assembly;

        [Fact]
        public void ABottomPointCellBeyondTheDesignSurfaceHasNoHeightInsteadOfAborting()
        {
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
            cellType.GetProperty("InspectionValue").SetValue(cell, FinishedPavementReport.InspectionValue.BottomPoint);
            cellType.GetProperty("DesignSurface").SetValue(cell, new Model3D(8));
            cellType.GetProperty("UnderDesignSurface").SetValue(cell, new Model3D(9));

            Assert.True(double.IsNaN((double)cellType.GetMethod("GetAltitudeError").Invoke(cell, new object[] { 0.0 })));
        }

        [Fact]
        public void TheModeErrorOfPointsOffTheSurfaceIsZeroLikeTheirAverage()
        {
            var pointType = Reports.GetType("GARTEBEX.UI.Reports.Point", true);
            var points = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(pointType));
            points.Add(Activator.CreateInstance(pointType, new Point3D(5, 5, 10.3)));
            var calculatorType = Reports.GetType("GARTEBEX.UI.Reports.FinishedReportCalculator", true);
            Func<string, double> error = name => (double)calculatorType.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { points, new Model3D(8) });

            Assert.Equal(0.0, error("GetAverageError"));
            Assert.Equal(0.0, error("GetModeError"));
        }
    }
}
