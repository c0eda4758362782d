using System;
using System.Globalization;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.Converters
{
    public partial class CurrentProjectConverterBase<T>
    {
        private readonly T m_converter = new T();

        /// <summary>The project the converter works in when the binding passes none.</summary>
        public IProject CurrentProject { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_converter.Convert(value, targetType, ConvertersHelper.GetProject(parameter) ?? CurrentProject, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_converter.ConvertBack(value, targetType, ConvertersHelper.GetProject(parameter) ?? CurrentProject, culture);
        }
    }
}
