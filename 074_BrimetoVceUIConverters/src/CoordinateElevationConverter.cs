/*
 * Formats a bound number as an elevation coordinate using the current project's coordinate
 * settings, with the decimal count taken from the elevation unit; converting back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.Converters
{
    [Obsolete("Use standard Format/Parse from Coordindate unit")]
    public class CoordinateElevationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var project = ConvertersHelper.GetProject(parameter);
            if (project == null) return value;
            // The value goes through its string form, so numeric text parses too; parsing uses the
            // current thread culture, not the culture argument.
            var actualValue = double.Parse(value.ToString());
            var coordinate = (Coordinate)project.Units.Coordinate;
            var formt = ((CoordinateFormatProperties)coordinate.Properties).Copy();
            var unit = (CoordinateUnit)coordinate.Find(CoordinateType.Elevation);
            // The elevation unit's decimal count overrides the one in the format properties.
            formt.NumberOfDecimals = unit.NumberOfDecimals;
            return coordinate.Format(CoordinateType.Elevation, actualValue, formt);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
