using System;
using System.Windows.Data;
using System.Diagnostics;
using System.Windows;

namespace Bentley.DgnPlatform.TextEditor
{
    internal sealed class EscapeSequenceStringConverter : IValueConverter
    {
        /// <summary>
        /// The result is a backslash plus the decimal code padded to at least four digits: 65 gives
        /// "\0065", 12345 gives "\12345".
        /// </summary>
        public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {                
            // valid values bound to this property are:
            // - unset -> DependencyProperty.UnsetValue : For when the popup is hidden.
            // - UInt32 -> CodePoint to convert to string.

            if (null == value)
            {
                // A null value, which occurs when the popup is hidden, shows as blank text.
                return string.Empty;
            }

            
            if (!typeof (UInt32).IsInstanceOfType (value))
            {
                Debug.Assert (false, "Invalid code point value type.");
                return DependencyProperty.UnsetValue;
            }

            UInt32 codePoint = (UInt32) value;
            
            return "\\" + codePoint.ToString ("d4");
        }

        public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // we are bound one-way only.
            Debug.Assert (false, "EscapeSequenceStringConverter cannot ConvertBack." );
            return DependencyProperty.UnsetValue;
        }
    }
}
