// Stand-in for Brimeto.Vce.Core.UnitServices.AreaUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>Areas: the project stores square meters and shows them in its display unit.</summary>
    public class AreaUnits : Brimeto.Vce.Units.INumericBase<AreaType, double>, IArea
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

        /// <summary>How areas are written by default.</summary>
        public Brimeto.Vce.Units.AreaFormatProperties Properties { get; } = new Brimeto.Vce.Units.AreaFormatProperties();

        /// <summary>Writes a value held in one unit out in another (the display unit for Display), with or without its suffix.</summary>
        public string Format(AreaType valueUnit, double value, Brimeto.Vce.Units.AreaFormatProperties properties, AreaType outUnit)
        {
            var p = properties ?? Properties;
            var text = Brimeto.Vce.Units.UnitText.Fixed(Convert(value, valueUnit, outUnit), p, Decimals);
            AreaType unit = Resolve(outUnit);
            return p.AddSuffix ? text + (unit == AreaType.Foot || unit == AreaType.USFoot ? " ft²" : unit == AreaType.Yard ? " yd²" : unit == AreaType.Acre ? " ac" : unit == AreaType.Hectare ? " ha" : " m²") : text;
        }

        private System.Collections.Generic.Dictionary<AreaType, Brimeto.Vce.Units.AreaUnit> units;

        /// <summary>The area units, by type (the display unit for Display).</summary>
        public System.Collections.Generic.IReadOnlyDictionary<AreaType, Brimeto.Vce.Units.AreaUnit> Units =>
            units ?? (units = Enum.GetValues(typeof(AreaType)).Cast<AreaType>().Distinct().ToDictionary(t => t, t => new Brimeto.Vce.Units.AreaUnit(t == AreaType.Display ? DisplayType : t)));

        /// <summary>The unit of the given type.</summary>
        public Brimeto.Vce.Units.AreaUnit Find(AreaType type) => Units[type];

        /// <summary>Converts a value held in one unit into another (the unit first).</summary>
        public double Convert(AreaType from, double value, AreaType to) => Convert(value, from, to);

        /// <summary>Reads an area typed in the default unit (or with a unit's suffix) and gives it in the result unit.</summary>
        public double Parse(string text, AreaType defaultUnit, AreaType resultUnit, out AreaType foundUnit, Brimeto.Vce.Units.NumericParseProperties properties)
        {
            double v = Brimeto.Vce.Units.UnitText.ParseNumber(text);
            string t = (text ?? string.Empty).Trim();
            foundUnit = defaultUnit;
            foreach (var unit in Units.Values)
                for (int i = 0; i < 2; i++)
                    if (t.EndsWith(unit.GetSuffix(i), StringComparison.OrdinalIgnoreCase)) foundUnit = unit.Type;
            return Convert(v, foundUnit, resultUnit);
        }

        /// <summary>The decimals areas are written with (one setting for every unit).</summary>
        public int NumberOfDecimals(Brimeto.Vce.Interfaces.Client.IProject project, AreaType type) => Decimals;

        /// <summary>The unit land areas are shown in beside the display unit.</summary>
        public AreaType AlternateDisplayType { get; set; } = AreaType.Hectare;
        IFormatProperties IUnitBase.Properties => Properties;
    }
}
