// Stand-in for the host SDK's formatting of a unit with format properties given by their interface: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public static class NumericBaseExtensions
    {
        /// <summary>Formats the value with the properties given (the unit's defaults when they are not a FormatProperties).</summary>
        public static string Format<TUnitType, TValue>(this INumericBase<TUnitType, TValue> unit, TValue value, IFormatProperties properties)
            => unit.Format(value, properties as FormatProperties ?? new FormatProperties());

        /// <summary>Converts a length from one unit into another.</summary>
        public static double Convert(this INumericBase<LinearType, double> unit, LinearType from, double value, LinearType to)
            => Brimeto.Vce.Core.UnitServices.LinearUnits.MetersPer(from) * value / Brimeto.Vce.Core.UnitServices.LinearUnits.MetersPer(to);
    }
}
