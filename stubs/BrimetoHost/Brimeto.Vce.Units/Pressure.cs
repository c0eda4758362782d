// Stand-in for Brimeto.Vce.Units.Pressure of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's pressure units: values are kept in millibar.</summary>
    public class Pressure
    {
        public PressureType DisplayType { get; set; } = PressureType.Millibar;

        public double Convert(double millibar, PressureType to)
        {
            switch (to == PressureType.Display ? DisplayType : to)
            {
                case PressureType.MmHg: return millibar * 0.750061683;
                case PressureType.InchHg: return millibar * 0.0295299831;
                default: return millibar;
            }
        }

        public IPressureUnit Find(PressureType type) => new PressureUnit(type == PressureType.Display ? DisplayType : type, 1);
    }
}
