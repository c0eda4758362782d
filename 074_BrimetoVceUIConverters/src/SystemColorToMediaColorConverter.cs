/*
 * Copies a System.Drawing.Color into a WPF Color channel by channel, alpha included, and does the
 * reverse in ConvertBack. A value of any other type, null included, passes through unchanged.
 * Colors coming back are plain ARGB values, because FromArgb does not keep a known-color name.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
	public class SystemColorToMediaColorConverter : IValueConverter
	{
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is System.Drawing.Color)
            {
                var pSourceColor = (System.Drawing.Color)value;
                return Color.FromArgb(pSourceColor.A, pSourceColor.R, pSourceColor.G, pSourceColor.B);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color)
            {
                var pSourceColor = (Color)value;
                return System.Drawing.Color.FromArgb(pSourceColor.A, pSourceColor.R, pSourceColor.G, pSourceColor.B);
            }
            return value;
        }
	}
}
