// Stand-in for Brimeto.Vce.Corridor.ICode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A template code (the name a template node carries).</summary>
    public interface ICode
    {
        uint SerialNumber { get; }
        string Name { get; }
    }
}
