// Stand-in for Brimeto.Vce.Core.UnitServices.VolumeUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>Volumes: the project stores cubic meters and shows them in its display unit.</summary>
    public class VolumeUnits : IVolume
    {
        public VolumeType DisplayType { get; set; } = VolumeType.Meter;
        public int Decimals { get; set; } = 3;

        public static double CubicMetersPer(VolumeType unit)
        {
            switch (unit)
            {
                case VolumeType.Foot: return Math.Pow(0.3048, 3);
                case VolumeType.USFoot: return Math.Pow(1200.0 / 3937.0, 3);
                case VolumeType.Yard: return Math.Pow(0.9144, 3);
                case VolumeType.Liter: return 0.001;
                default: return 1;
            }
        }

        private VolumeType Resolve(VolumeType t) => t == VolumeType.Display || t == VolumeType.None ? DisplayType : t;

        public double Convert(double value, VolumeType to) => value * CubicMetersPer(DisplayType) / CubicMetersPer(Resolve(to));
        public double FromCubicMeters(double v) => v / CubicMetersPer(DisplayType);
        public string Format(double cubicMeters) => FromCubicMeters(cubicMeters).ToString("F" + Decimals) + (DisplayType == VolumeType.Foot || DisplayType == VolumeType.USFoot ? " ft³" : DisplayType == VolumeType.Yard ? " yd³" : " m³");

        /// <summary>How volumes are written by default.</summary>
        public Brimeto.Vce.Units.VolumeFormatProperties Properties { get; } = new Brimeto.Vce.Units.VolumeFormatProperties();

        /// <summary>Converts a value held in one unit into another.</summary>
        public double Convert(double value, VolumeType from, VolumeType to) => value * CubicMetersPer(Resolve(from)) / CubicMetersPer(Resolve(to));

        /// <summary>Writes a value held in one unit out in another (the display unit for Display), with or without its suffix.</summary>
        public string Format(VolumeType valueUnit, double value, Brimeto.Vce.Units.VolumeFormatProperties properties, VolumeType outUnit)
        {
            var p = properties ?? Properties;
            var text = Brimeto.Vce.Units.UnitText.Fixed(Convert(value, valueUnit, outUnit), p, Decimals);
            VolumeType unit = Resolve(outUnit);
            return p.AddSuffix ? text + (unit == VolumeType.Foot || unit == VolumeType.USFoot ? " ft³" : unit == VolumeType.Yard ? " yd³" : " m³") : text;
        }

        private System.Collections.Generic.Dictionary<VolumeType, Brimeto.Vce.Units.VolumeUnit> units;

        /// <summary>The volume units, by type (the display unit for Display).</summary>
        public System.Collections.Generic.IReadOnlyDictionary<VolumeType, Brimeto.Vce.Units.VolumeUnit> Units =>
            units ?? (units = System.Enum.GetValues(typeof(VolumeType)).Cast<VolumeType>().Distinct().ToDictionary(t => t, t => new Brimeto.Vce.Units.VolumeUnit(t == VolumeType.Display ? DisplayType : t)));

        /// <summary>The unit of the given type.</summary>
        public Brimeto.Vce.Units.VolumeUnit Find(VolumeType type) => Units[type];

        /// <summary>Converts a value held in one unit into another (the unit first).</summary>
        public double Convert(VolumeType from, double value, VolumeType to) => Convert(value, from, to);

        /// <summary>Reads a volume typed in the default unit (or with a unit's suffix) and gives it in the result unit.</summary>
        public double Parse(string text, VolumeType defaultUnit, VolumeType resultUnit, out VolumeType foundUnit, Brimeto.Vce.Units.NumericParseProperties properties)
        {
            double v = Brimeto.Vce.Units.UnitText.ParseNumber(text);
            string t = (text ?? string.Empty).Trim();
            foundUnit = defaultUnit;
            foreach (var unit in Units.Values)
                for (int i = 0; i < 2; i++)
                    if (t.EndsWith(unit.GetSuffix(i), System.StringComparison.OrdinalIgnoreCase)) foundUnit = unit.Type;
            return Convert(v, foundUnit, resultUnit);
        }

        /// <summary>The decimals volumes are written with (one setting for every unit).</summary>
        public int NumberOfDecimals(Brimeto.Vce.Interfaces.Client.IProject project, VolumeType type) => Decimals;

        /// <summary>Reads a volume typed in the display unit (or with a unit's suffix) and gives it in cubic metres; a text with no
        /// number throws UnitsException.</summary>
        public double Parse(string text) => Parse(text, VolumeType.Display, VolumeType.Meter, out _, Brimeto.Vce.Units.NumericParseProperties.DefaultProperties);

        IFormatProperties IUnitBase.Properties => Properties;

        /// <summary>Shows cubic meters in the display unit with the format's decimals; the unit suffix only where the format asks for it.</summary>
        public string Format(double cubicMeters, Brimeto.Vce.Units.FormatProperties properties)
            => properties == null ? Format(cubicMeters) : Format(VolumeType.Meter, cubicMeters, properties as Brimeto.Vce.Units.VolumeFormatProperties ?? Properties, VolumeType.Display);
    }
}
