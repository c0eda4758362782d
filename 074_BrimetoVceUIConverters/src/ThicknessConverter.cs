/*
 * Shows a linear thickness with two decimals and reads typed text back, using the linear unit of
 * the project found from the binding parameter. The stored number is treated as Grid. The text is
 * shown and read in the opposite of the unit's display type: Ground when the display is Grid,
 * otherwise Grid. Without a project the value passes through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Units;

using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.Converters
{
    [ValueConversion(typeof(double), typeof(string))]
    public class ThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            var dValue = double.Parse(value.ToString());
            var pUnit = (Linear)pProject.Units.Linear;

            LinearFormatProperties pProps = ((LinearFormatProperties)pUnit.Properties).Copy();

            // Fixed at two decimals whatever the project's own linear setting is.
            pProps.NumberOfDecimals = 2;

            // Example: with DisplayType Grid the Grid value is formatted as Ground; with Ground,
            // or any other type, it is formatted as Grid.
            return pUnit.Format(LinearType.Grid, dValue, pProps, pUnit.DisplayType == LinearType.Grid
                                                                      ? LinearType.Ground
                                                                      : LinearType.Grid);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            var pUnit = (Linear)pProject.Units.Linear;
            try
            {
                LinearType eType;
                // Reads the text in the same swapped type that Convert writes and returns a Grid
                // value, so a displayed thickness parses back to the stored kind.
                return pUnit.Parse(value.ToString(), pUnit.DisplayType == LinearType.Grid ? LinearType.Ground : LinearType.Grid,
                    LinearType.Grid, out eType,
                    NumericParseProperties.DefaultProperties);
            }
            catch (Exception)
            {

                // Any exception, from Parse or from ToString on null, is caught, and the literal
                // string "Invalid Input" is passed to the binding source in place of a number.
                return $"Invalid Input";
            }

        }
    }
}
