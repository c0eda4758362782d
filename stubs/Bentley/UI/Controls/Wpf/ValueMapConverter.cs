// Stand-in for Bentley.UI.Controls.Wpf.ValueMapConverter of the design application's UI library (not available here):
// converts each value to the one at the same index of a second list, and back.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Bentley.UI.Controls.Wpf
{
    public class ValueMapConverter<TSource, TTarget> : IValueConverter
    {
        private readonly TSource[] m_sources;
        private readonly TTarget[] m_targets;

        public ValueMapConverter(TSource[] sources, TTarget[] targets)
        {
            m_sources = sources;
            m_targets = targets;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = value is TSource ? Array.IndexOf(m_sources, (TSource)value) : -1;
            return index < 0 ? DependencyProperty.UnsetValue : (object)m_targets[index];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = value is TTarget ? Array.IndexOf(m_targets, (TTarget)value) : -1;
            return index < 0 ? DependencyProperty.UnsetValue : (object)m_sources[index];
        }
    }
}
