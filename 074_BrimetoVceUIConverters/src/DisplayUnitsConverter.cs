/*
 * Converts a number to text as a horizontal distance in the project's current linear display unit,
 * and parses such text back to a number. Both directions resolve the project from the binding
 * parameter and pass the input through unchanged when none is found. The AddSuffix flag, on by
 * default, decides whether formatted text carries the unit suffix.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.Converters
{
    public class DisplayUnitsConverter : IValueConverter
    {
        private bool addSuffix = true;
        public bool AddSuffix
        {
            get
            {
                return addSuffix;
            }
            set
            {
                addSuffix = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Linear linear;
            LinearFormatProperties format;
            LinearUnit unit;

            var project = ConvertersHelper.GetProject(parameter);
            if (project == null) return value;

            double actualValue = double.Parse(value.ToString());

            linear = (Linear)project.Units.Linear;

            format = ((LinearFormatProperties)linear.Properties).Copy();
            // The decimal count comes from the unit matching the display type and overrides the
            // value in the format properties.
            unit = ((Linear)project.Units.Linear).Find(linear.DisplayType) as LinearUnit;
            format.NumberOfDecimals = unit.NumberOfDecimals;
            format.AddSuffix = addSuffix;

            return linear.Format(LinearType.DistHorz, actualValue, format, linear.DisplayType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var project = ConvertersHelper.GetProject(parameter);
            if (project == null) return value;

            var unit = (Linear)project.Units.Linear;
            LinearType type;
            // Parsing uses the default numeric rules, and the linear type reported through the out
            // argument is discarded.
            return unit.Parse(value.ToString(), unit.DisplayType, LinearType.DistHorz, out type, NumericParseProperties.DefaultProperties);
        }
    }
}
