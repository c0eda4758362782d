// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialSet of the host application's SDK: a named group of materials kept
// in the project's construction materials beside the materials themselves (the strata settings list materials and skip sets).
namespace Brimeto.Vce.Data.Construction.Materials
{
    public class MaterialSet : Brimeto.Vce.Core.Components.EntityContainerBase
    {
        public MaterialSet(uint serialNumber) : base(serialNumber) { }
    }
}
