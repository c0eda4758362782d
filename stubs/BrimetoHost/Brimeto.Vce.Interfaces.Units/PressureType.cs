// Stand-in for Brimeto.Vce.Interfaces.Units.PressureType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Pressure units (the project stores millibar).</summary>
    public enum PressureType
    {
        Millibar = 0,
        Mbar = Millibar,
        MmHg = 2,
        InchHg = 3,
        Display = 4
    }
}
