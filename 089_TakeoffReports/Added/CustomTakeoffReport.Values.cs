// CustomTakeoffReport: constants, fields and helpers its files name;
// the value readers named in other forms, handing on to the ones its files hold (ParseArea: ConvertArea, the four-argument Distance:
// ParseThickness).
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Vce.Core.Components;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport
    {
        /// <summary>The project image's scale when the layout gives none (the smallest scale the report draws it at), and its
        /// default title and subtitle (none).</summary>
        private const double ProjectImageScaleFactor = 2.0;
        private const string ProjectImageDefaultTitle = "";
        private const string ProjectImageDefaultSubtitle = null;

        /// <summary>Square feet in a square yard.</summary>
        private const double SquareFeetPerSquareYard = 9.0;

        private static string ParseArea(Project project, double value, string text, out double area) => ConvertArea(project, value, text, out area);
        private static string Distance(Project project, double value, string text, out double distance) => ParseThickness(project, value, text, out distance);

        /// <summary>The number the text starts with (its unit left aside); NaN when it starts with none.</summary>
        private static double ParseUnitless(string text)
        {
            string[] parts = (text ?? string.Empty).Trim().Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 0 && double.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double number)
                ? number : double.NaN;
        }

        private partial class TopsoilReplacment
        {
            /// <summary>An empty line (a total to add lines to).</summary>
            public TopsoilReplacment()
            {
            }
        }
    }
}
