// Stand-in for Brimeto.Vce.Units.Angular of the host application's SDK: angles are held in radians and shown in the display unit.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Angular : IUnit<AngularType, double>
    {
        public AngularType DisplayType { get; set; } = AngularType.DecimalDegrees;
        public AngularFormatProperties Properties { get; } = new AngularFormatProperties { NumberOfDecimals = 4 };
        IFormatProperties IUnitBase.Properties => Properties;
        public event UnitChangeEventHandler AngularUnitChangeEvent;
        public void OnUnitChanged() => AngularUnitChangeEvent?.Invoke(this);

        private AngularType Resolve(AngularType t) => t == AngularType.Default || t == AngularType.Angle ? DisplayType : t;

        /// <summary>Converts a value from one angle unit into another.</summary>
        public static double ConvL(AngularType from, AngularType to, double value) => value * UnitText.RadiansPer(from) / UnitText.RadiansPer(to);

        public string Format(double radians) => Format(AngularType.Rad, radians, null, AngularType.Default);
        public string Format(double radians, FormatProperties properties) => Format(AngularType.Rad, radians, properties as AngularFormatProperties, AngularType.Default);

        /// <summary>Writes an angle (radians for Angle) out in the output unit, with a degree sign for degrees.</summary>
        public string Format(AngularType valueUnit, double value, AngularFormatProperties properties, AngularType outUnit)
        {
            var p = properties ?? Properties;
            double rad = valueUnit == AngularType.Angle || valueUnit == AngularType.Default ? value : value * UnitText.RadiansPer(valueUnit);
            if (p.SingleRevolutionMode == SingleRevolutionMode.True)
            {
                rad %= 2 * Math.PI;
                if (rad < 0) rad += 2 * Math.PI;
            }
            var o = Resolve(outUnit);
            if (o == AngularType.DMS)
            {
                double deg = Math.Abs(rad) * 180 / Math.PI;
                int d = (int)deg; double mf = (deg - d) * 60; int m = (int)mf; double s = (mf - m) * 60;
                return (rad < 0 ? "-" : "") + d + "°" + m.ToString("00") + "'" + s.ToString("00.##") + "\"";
            }
            var text = UnitText.Fixed(rad / UnitText.RadiansPer(o), p, 4);
            return o == AngularType.Rad || !p.AddSuffix ? text : text + "°";
        }

        public double Parse(string text) => UnitText.ParseDegrees(text, UnitText.HasDmsMarks(text)) * UnitText.RadiansPer(Resolve(AngularType.Default));

        /// <summary>Reads an angle typed in the default unit (degrees, minutes and seconds when allowed) and gives it in radians.</summary>
        public double Parse(string text, AngularType defaultUnit, AngularType valueKind, ref AngularType resultType, NumericParseProperties properties)
        {
            bool dms = (properties?.SearchDMS ?? false) && UnitText.HasDmsMarks(text);
            var unit = dms ? AngularType.DMS : Resolve(defaultUnit);
            resultType = unit;
            return UnitText.ParseDegrees(text, dms) * UnitText.RadiansPer(unit);
        }
    }
}
