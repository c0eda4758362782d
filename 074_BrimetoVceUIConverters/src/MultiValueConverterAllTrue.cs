/*
 * Combines bound booleans with logical AND, returning false at the first false value and true when
 * all are true or the list is empty; each value must be a boolean.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    public class MultiValueConverterAllTrue : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var val in values.Cast<bool>())
            {
                if (!val) return false;
            }
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[0];
        }
    }
}
