// Stand-in for Brimeto.Vce.Units.Angular of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's angle units: values are kept in radians.</summary>
    public class Angular
    {
        public AngularType DisplayType { get; set; } = AngularType.DMS;

        /// <summary>Radians into the given unit; degrees, minutes and seconds are packed as DDD.MMSS.</summary>
        public double Convert(double radians, AngularType to)
        {
            double degrees = radians * 180.0 / Math.PI;
            switch (to == AngularType.Display || to == AngularType.None ? DisplayType : to)
            {
                case AngularType.Decimals: case AngularType.DecimalDegrees: case AngularType.Deg: case AngularType.Degrees: return degrees;
                case AngularType.Gons: return radians * 200.0 / Math.PI;
                case AngularType.DMS:
                case AngularType.DDD_MM_SS:
                {
                    double sign = Math.Sign(degrees);
                    double total = Math.Round(Math.Abs(degrees) * 3600.0, 6);
                    double d = Math.Floor(total / 3600.0);
                    double m = Math.Floor((total - d * 3600.0) / 60.0);
                    double s = total - d * 3600.0 - m * 60.0;
                    return sign * (d + m / 100.0 + s / 10000.0);
                }
                default: return radians;
            }
        }

        public IAngularUnit Find(AngularType type) => new Unit(type == AngularType.Display || type == AngularType.None ? DisplayType : type);

        private class Unit : IAngularUnit
        {
            public Unit(AngularType type) { Type = type; }
            public AngularType Type { get; }
            public int NumberOfDecimals => 4;
        }
    }
}
