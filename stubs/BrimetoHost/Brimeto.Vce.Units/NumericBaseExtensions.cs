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

        /// <summary>Converts a vertical angle from one unit into another (degrees, radians, or a grade in percent).</summary>
        public static double Convert(this INumericBase<Brimeto.Vce.Interfaces.Units.VerticalAngleType, double> unit, Brimeto.Vce.Interfaces.Units.VerticalAngleType from, double value, Brimeto.Vce.Interfaces.Units.VerticalAngleType to)
        {
            double radians;
            switch (from)
            {
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Radians: radians = value; break;
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Degrees: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Degree: radians = value * System.Math.PI / 180.0; break;
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percent: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percentage: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.PercentGradeRise: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Grade: radians = System.Math.Atan(value / 100.0); break;
                default: throw new System.NotSupportedException("Vertical angle unit " + from);
            }
            switch (to)
            {
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Radians: return radians;
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Degrees: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Degree: return radians * 180.0 / System.Math.PI;
                case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percent: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percentage: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.PercentGradeRise: case Brimeto.Vce.Interfaces.Units.VerticalAngleType.Grade: return System.Math.Tan(radians) * 100.0;
                default: throw new System.NotSupportedException("Vertical angle unit " + to);
            }
        }
    }
}
