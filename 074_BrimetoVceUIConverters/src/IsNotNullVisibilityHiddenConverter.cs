/*
 * Unlike the collapsing converter, an absent value defaults to Hidden, so the element keeps its
 * layout space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    /// <summary>
    /// Convert Visibility (visible when not null or empty, otherwise hidden or the visibility given as parameter)
    /// </summary>
    public class IsNotNullVisibilityHiddenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // A parameter that is not a boxed Visibility, such as plain text from markup, is
                // ignored and Hidden is used.
                return (parameter is Visibility) ? (Visibility)parameter : Visibility.Hidden;
            }
            if (value is String s && string.IsNullOrEmpty(s))
            {
                return (parameter is Visibility) ? (Visibility)parameter : Visibility.Hidden;
            }
            // Any other value, including whitespace-only strings and objects that are not strings,
            // counts as present.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("");
        }
    }
}
