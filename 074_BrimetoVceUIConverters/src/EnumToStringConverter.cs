/*
 * Looks up a display string for the bound value in a dictionary passed as the binding parameter.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    public class EnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Missing keys, null entries and any parameter that is not a dictionary all give an
            // empty string rather than null.
            if (parameter is IDictionary dictionary)
            {
                return dictionary[value] ?? "";
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
