// Stand-in for Brimeto.Vce.Core.DataFormat.ConstructionMaterialDataFormat of the host application's SDK: the stored form of the
// project's construction materials, the base of the materials container (ConstructionMaterialCollection).
namespace Brimeto.Vce.Core.DataFormat
{
    public abstract class ConstructionMaterialDataFormat : Brimeto.Vce.Core.Components.EntityContainerBase
    {
        protected ConstructionMaterialDataFormat(uint serialNumber) : base(serialNumber) { }
    }
}
