// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscAreaMaterialLayer of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>One layer of an area site improvement: its name, the serial number of its material and its depth.</summary>
    public class MiscAreaMaterialLayer
    {
        public MiscAreaMaterialLayer(string name, uint material, double depth)
        {
            Name = name;
            Material = material;
            Depth = depth;
        }

        public string Name { get; set; }
        public uint Material { get; set; }
        public double Depth { get; set; }
    }
}
