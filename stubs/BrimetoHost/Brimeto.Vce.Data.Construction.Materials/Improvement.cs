// Stand-in for Brimeto.Vce.Data.Construction.Materials.Improvement of the host application's SDK: a site improvement material (one
// that is placed on the site, as opposed to a material it is built of).
namespace Brimeto.Vce.Data.Construction.Materials
{
    public class Improvement : MiscMaterial
    {
        public Improvement(uint serialNumber) : base(serialNumber) { }
    }
}
