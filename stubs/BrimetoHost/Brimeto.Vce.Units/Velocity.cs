// Stand-in for Brimeto.Vce.Units.Velocity of the host application's SDK: speeds, vehicle speed in km/h and walking speed in m/s.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Velocity : IUnitBase
    {
        public VelocityType DisplayType { get; set; } = VelocityType.SpeedCar;
        public VelocityFormatProperties Properties { get; } = new VelocityFormatProperties { NumberOfDecimals = 2 };
        IFormatProperties IUnitBase.Properties => Properties;

        private static double MetersPerSecondPer(VelocityType type) => type == VelocityType.SpeedCar ? 1000.0 / 3600.0 : 1.0;
        private static string Suffix(VelocityType type) => type == VelocityType.SpeedCar ? "km/h" : "m/s";

        public double Convert(double value, VelocityType from, VelocityType to) => value * MetersPerSecondPer(from) / MetersPerSecondPer(to);

        /// <summary>Writes a speed given in one kind out in another.</summary>
        public string Format(VelocityType valueType, double value, VelocityFormatProperties properties, VelocityType outType)
        {
            var p = properties ?? Properties;
            var text = UnitText.Fixed(Convert(value, valueType, outType), p, 2);
            return p.AddSuffix ? text + " " + Suffix(outType) : text;
        }

        /// <summary>Reads a speed typed in the input kind (or with its suffix) and gives it in the result kind.</summary>
        public double Parse(string text, VelocityType input, VelocityType output, out VelocityType typeRead, NumericParseProperties properties)
        {
            var t = (text ?? string.Empty).Trim();
            typeRead = input;
            foreach (VelocityType type in Enum.GetValues(typeof(VelocityType)))
            {
                if (t.EndsWith(Suffix(type), StringComparison.OrdinalIgnoreCase))
                {
                    typeRead = type;
                    t = t.Substring(0, t.Length - Suffix(type).Length);
                }
            }
            return Convert(UnitText.ParseNumber(t), typeRead, output);
        }
    }
}
