/*
 * Inserts the name of the project's current linear display unit, in parentheses, into a label text
 * just before the label's last character.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.Converters
{
    public class LabelUnitSuffixProvider : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var project = ConvertersHelper.GetProject(parameter);  
            if (project == null) return value;

            var current = project.Units.Linear.DisplayType;
            var str = value.ToString();
            var unit = (project.Units.Linear as Linear).Find(current) as LinearUnit;
            var un = unit.Name;
            // Example: with the unit name m, the text Distance: becomes Distance (m): because only
            // the final character is moved after the inserted part.
            return str.Substring(0, str.Length - 1) + " (" + un + ")" + str.Substring(str.Length - 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
