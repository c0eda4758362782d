/*
 * Formats a stored velocity with two decimals and parses edited text back, using the velocity unit
 * of the project found from the binding parameter. The stored number is treated as SpeedCar. The
 * text is shown and read in the opposite of the unit's display type. Without a project the value
 * passes through unchanged.
 */
using System;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Units;

using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.Converters
{
    public class VelocityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            // double.Parse uses the current culture and throws on non-numeric text, and ToString
            // throws on null. Neither direction catches errors.
            var dValue = double.Parse(value.ToString());
            var pUnit = (Velocity)pProject.Units.Velocity;

            var pProps = ((VelocityFormatProperties)pUnit.Properties).Copy();

            pProps.NumberOfDecimals = 2;

            // Example: with DisplayType SpeedCar the SpeedCar value is shown as SpeedPed; with
            // SpeedPed, or any other type, it is shown as SpeedCar.
            return pUnit.Format(VelocityType.SpeedCar, dValue, pProps, pUnit.DisplayType == VelocityType.SpeedCar
                                                                      ? VelocityType.SpeedPed
                                                                      : VelocityType.SpeedCar);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pProject = ConvertersHelper.GetProject(parameter);
            if (pProject == null)
                return value;

            var pUnit = (Velocity)pProject.Units.Velocity;
            VelocityType eType;
            // Parses in the same swapped type that Convert displays and returns a SpeedCar value.
            return pUnit.Parse(value.ToString(), pUnit.DisplayType == VelocityType.SpeedCar ? VelocityType.SpeedPed : VelocityType.SpeedCar, VelocityType.SpeedCar,
                out eType, NumericParseProperties.DefaultProperties);
        }
    }
    }
