// Stand-in for Brimeto.Vce.Interfaces.Construction.IMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Construction
{
    /// <summary>A construction material.</summary>
    public interface IMaterial
    {
        string Name { get; }
        string UserCategory { get; }
        System.Drawing.Color Color { get; }
    }
}
