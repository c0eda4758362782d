/*
 * Supplies the reverse half of this converter, which returns null for every input regardless of
 * target type or parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    public partial class SerialNumberToIStationComputationConverter : IValueConverter
    {
        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion

    }
}
