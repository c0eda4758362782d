// Run-time stand-in for System.Windows.Data.IValueConverter of WPF's PresentationFramework (Mono has none): the converter contract, so that converters load.
using System.Globalization;

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
