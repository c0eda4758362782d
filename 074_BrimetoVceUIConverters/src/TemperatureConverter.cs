/*
 * Formats a stored temperature number for display and parses edited text back, using the
 * temperature unit of the project found from the binding parameter. With no project, both
 * directions return the value untouched. The number is always treated as an Absolute temperature,
 * and the text uses the unit's current display type.
 */
using System;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Units;

using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.Converters
{
    public class TemperatureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            // double.Parse uses the current culture and throws on text that is not numeric. A null
            // value fails earlier, at ToString.
            var dValue = double.Parse(value.ToString());
            var pUnit = (Temperature)pProject.Units.Temperature;

            var pProps = ((TemperatureFormatProperties)pUnit.Properties).Copy();

            return pUnit.Format(TemperatureType.Absolute, dValue, pProps, pUnit.DisplayType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            var pUnit = (Temperature)pProject.Units.Temperature;
            TemperatureType eType;
            // eType receives the type Parse reads from the text and is then ignored. Parse errors
            // are not caught here, so they reach the binding.
            return pUnit.Parse(value.ToString(), pUnit.DisplayType, TemperatureType.Absolute, out eType, NumericParseProperties.DefaultProperties);
        }
    }
}
