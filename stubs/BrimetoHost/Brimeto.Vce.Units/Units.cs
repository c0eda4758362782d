// Stand-in for Brimeto.Vce.Units.Units of the host application's SDK: a project's units with its point look-up.
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    public class Units : ProjectUnits, System.IDisposable
    {
        public FindPoint FindPointDelegate { get; set; }

        public Units() { }

        public Units(Brimeto.Vce.Core.Components.Project project) { }

        /// <summary>A length in metres as text with the given decimals (3 by default), with its unit when asked.</summary>
        public string Linear(string value, bool withUnit, int decimals = 3)
        {
            double number = double.Parse(value, System.Globalization.CultureInfo.CurrentCulture);
            string text = number.ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture);
            return withUnit ? text + " m" : text;
        }

        /// <summary>A number without unit as text with the given decimals.</summary>
        public string Generic(string value, int decimals)
            => double.Parse(value, System.Globalization.CultureInfo.CurrentCulture).ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture);

        public void Dispose() { }
    }
}
