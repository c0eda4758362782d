// Run-time stand-in for System.Windows.Data.IMultiValueConverter of WPF's PresentationFramework (Mono has none): the multi-value converter contract, so that converters load.
using System.Globalization;

namespace System.Windows.Data
{
    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}
