// Stand-in for the host SDK's plain number unit (ProjectUnits.Numeric): numbers without a unit.
using System.Globalization;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.Units
{
    public class NumericUnit : INumericBase<NumericType, double>
    {
        public string Format(double value, FormatProperties properties) => UnitText.Fixed(value, properties, 3);
        public double Parse(string text) => UnitText.ParseNumber(text);

        /// <summary>The value with the default format properties.</summary>
        public string Format(double value) => Format(value, new FormatProperties());
    }
}
