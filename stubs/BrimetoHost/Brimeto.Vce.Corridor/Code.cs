// Stand-in for Brimeto.Vce.Corridor.Code of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A template code of the project's code container.</summary>
    public class Code : Brimeto.Vce.Core.EntityBase, ICode
    {
        public Code(uint serialNumber) : base(serialNumber) { }
    }
}
