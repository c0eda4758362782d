using System;
using System.Globalization;

namespace Brimeto.Vce.UI.Converters
{
    public partial class CurrentProjectConverterBase<T>
    {
        private readonly T m_converter = new T();

        /// <summary>
        /// Converts with the wrapped converter; the parameter carries the project (or what gives it, see ConvertersHelper.GetProject).
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_converter.Convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_converter.ConvertBack(value, targetType, parameter, culture);
        }
    }
}
