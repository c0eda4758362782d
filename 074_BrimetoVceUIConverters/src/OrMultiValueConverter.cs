/*
 * Combines bound booleans with logical OR, returning true at the first true value and false for an
 * empty list.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    public class OrMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                foreach (var v in values.Cast<bool>())
                {
                    if (v)
                        return true;
                }
            }
            catch (Exception)
            {
                // A value that cannot be cast to bool, such as an unset binding value, makes the
                // result false unless a true value came before it.
                return false;
            }
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[0];
        }
    }

}
