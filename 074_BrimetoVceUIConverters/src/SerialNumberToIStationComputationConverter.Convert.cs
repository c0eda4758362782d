using System;
using System.Globalization;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.UI.Converters
{
    public partial class SerialNumberToIStationComputationConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a boxed uint, including null, passes through unchanged.
            if (value?.GetType() != typeof(uint))
                return value;

            var serialNumber = (uint)value;
            // Serial zero yields null without a project lookup.
            if (serialNumber == 0)
                return null;

            var project = ConvertersHelper.GetProject(parameter);
            if (project == null)
                return null;

            // A lookup result that is not an IStationComputation yields null. A project lacking
            // IProjectInternals throws here.
            return ((IProjectInternals)project).Concordance.Lookup(serialNumber) as IStationComputation;
        }
    }
}
