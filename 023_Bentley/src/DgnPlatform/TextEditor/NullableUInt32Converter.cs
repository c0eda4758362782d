/*
 * Rejects conversion back from the target: ConvertBack asserts in debug builds and returns
 * DependencyProperty.UnsetValue, so this converter serves only one-way bindings.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    internal sealed partial class NullableUInt32Converter : IValueConverter
    {
        #region IValueConverter Members

        public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Debug.Assert (false, "NullableUInt32Converter cannot ConvertBack.");
            return DependencyProperty.UnsetValue;
        }

        #endregion
    }
}
