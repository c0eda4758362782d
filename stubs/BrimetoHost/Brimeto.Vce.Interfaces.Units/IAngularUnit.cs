// Stand-in for Brimeto.Vce.Interfaces.Units.IAngularUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>One angular unit: how it is shown.</summary>
    public interface IAngularUnit
    {
        AngularType Type { get; }
        int NumberOfDecimals { get; }
    }
}
