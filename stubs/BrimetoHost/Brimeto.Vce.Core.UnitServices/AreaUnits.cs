// Stand-in for Brimeto.Vce.Core.UnitServices.AreaUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>Areas: the project stores square meters and shows them in its display unit.</summary>
    public class AreaUnits : Brimeto.Vce.Units.INumericBase<AreaType, double>
    {
        public AreaType DisplayType { get; set; } = AreaType.Meter;
        public int Decimals { get; set; } = 3;

        public static double SquareMetersPer(AreaType unit)
        {
            switch (unit)
            {
                case AreaType.Foot: return 0.3048 * 0.3048;
                case AreaType.USFoot: return (1200.0 / 3937.0) * (1200.0 / 3937.0);
                case AreaType.Yard: return 0.9144 * 0.9144;
                case AreaType.Hectare: return 10000;
                case AreaType.Acre: return 4046.8564224;
                default: return 1;
            }
        }

        private AreaType Resolve(AreaType t) => t == AreaType.Display || t == AreaType.None ? DisplayType : t;

        /// <summary>Converts a value in the display unit into the given unit.</summary>
        public double Convert(double value, AreaType to) => value * SquareMetersPer(DisplayType) / SquareMetersPer(Resolve(to));
        public double Convert(double value, AreaType from, AreaType to) => value * SquareMetersPer(Resolve(from)) / SquareMetersPer(Resolve(to));
        public double FromSquareMeters(double v) => v / SquareMetersPer(DisplayType);
        public string Format(double squareMeters) => FromSquareMeters(squareMeters).ToString("F" + Decimals) + (DisplayType == AreaType.Foot || DisplayType == AreaType.USFoot ? " ft²" : " m²");

        /// <summary>Shows square meters in the display unit with the format's decimals; the unit suffix only where the format asks for it.</summary>
        public string Format(double squareMeters, Brimeto.Vce.Units.FormatProperties properties)
            => properties == null ? Format(squareMeters) : FromSquareMeters(squareMeters).ToString("F" + properties.NumberOfDecimals) + (properties.AddSuffix ? (DisplayType == AreaType.Foot || DisplayType == AreaType.USFoot ? " ft²" : " m²") : string.Empty);

        /// <summary>Reads an area typed in the display unit, in square meters.</summary>
        public double Parse(string text) => Brimeto.Vce.Units.UnitText.ParseNumber(text) * SquareMetersPer(DisplayType);
    }
}
