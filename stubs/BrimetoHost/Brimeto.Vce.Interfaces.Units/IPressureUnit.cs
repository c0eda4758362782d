// Stand-in for Brimeto.Vce.Interfaces.Units.IPressureUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>One pressure unit: how it is shown.</summary>
    public interface IPressureUnit
    {
        PressureType Type { get; }
        int NumberOfDecimals { get; }
    }
}
