// Stand-in for Brimeto.Vce.Core.UnitServices.LinearUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>Lengths: the project stores meters and shows them in its display unit.</summary>
    public class LinearUnits
    {
        public LinearType DisplayType { get; set; } = LinearType.Meter;
        public int Decimals { get; set; } = 3;

        /// <summary>Meters in one of the unit.</summary>
        public static double MetersPer(LinearType unit)
        {
            switch (unit)
            {
                case LinearType.Foot: return 0.3048;
                case LinearType.USFoot: return 1200.0 / 3937.0;
                case LinearType.Yard: return 0.9144;
                case LinearType.Inch: return 0.0254;
                case LinearType.Millimeter: return 0.001;
                case LinearType.Centimeter: return 0.01;
                case LinearType.Kilometer: return 1000;
                case LinearType.Mile: return 1609.344;
                default: return 1;
            }
        }

        private LinearType Resolve(LinearType t) => t == LinearType.Display || t == LinearType.None ? DisplayType : t;

        /// <summary>Converts a value in the display unit into the given unit.</summary>
        public double Convert(double value, LinearType to) => value * MetersPer(DisplayType) / MetersPer(Resolve(to));
        public double Convert(double value, LinearType from, LinearType to) => value * MetersPer(Resolve(from)) / MetersPer(Resolve(to));
        public double Convert(LinearType from, double value, LinearType to) => Convert(value, from, to);
        /// <summary>Meters into the display unit.</summary>
        public double FromMeters(double meters) => meters / MetersPer(DisplayType);
        public double ToMeters(double display) => display * MetersPer(DisplayType);
        public string Format(double meters) => FromMeters(meters).ToString("F" + Decimals) + " " + Abbreviation(DisplayType);
        public static string Abbreviation(LinearType t) => t == LinearType.Foot || t == LinearType.USFoot ? "ft" : t == LinearType.Yard ? "yd" : "m";
    }
}
