// Stand-in for Brimeto.Vce.Data.Construction.Materials.SiMaterialUnit of the host application's SDK: the site-improvement
// material units under the names the takeoff report reads them by (the material unit values themselves).
using Brimeto.Vce.Interfaces.Construction;

namespace Brimeto.Vce.Data.Construction.Materials
{
    public static class SiMaterialUnit
    {
        public const MaterialUnit Area = MaterialUnit.Area;
        public const MaterialUnit Length = MaterialUnit.Length;
        public const MaterialUnit Volume = MaterialUnit.Volume;
    }
}
