// Stand-in for Brimeto.Vce.Interfaces.Units.ILinearUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>One linear unit: how it is shown.</summary>
    public interface ILinearUnit
    {
        LinearType Type { get; }
        int NumberOfDecimals { get; }
    }
}
