/*
 * Looks up the name of the object registered under a bound serial number in the project's
 * concordance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Converters
{
    public class SerialNumberToNameConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed uint is handled; other types, including int and null, pass through
            // unchanged.
            if (value?.GetType() != typeof(uint)) 
                return value;

            var serialNumber = (uint)value;
            // Zero stands for no object and shows as an empty string without a lookup.
            if (serialNumber == 0) 
                return String.Empty;

            var project = ConvertersHelper.GetProject(parameter);
            if (project == null) 
                return value;

            // An object that is not found or has no name also shows as empty text.
            return (((IProjectInternals)project).Concordance.Lookup(serialNumber) as IName)?.Name ?? String.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
