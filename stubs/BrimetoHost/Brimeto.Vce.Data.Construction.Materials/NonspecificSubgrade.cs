// Stand-in for Brimeto.Vce.Data.Construction.Materials.NonspecificSubgrade of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>An area site improvement whose subgrade is not given as material layers.</summary>
    public class NonspecificSubgrade : MiscArea
    {
        public NonspecificSubgrade(uint serialNumber) : base(serialNumber) { }
    }
}
