// Stand-in for Brimeto.Vce.Interfaces.Units.ITemperatureUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>One temperature unit: how it is shown.</summary>
    public interface ITemperatureUnit
    {
        TemperatureType Type { get; }
        int NumberOfDecimals { get; }
    }
}
