// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialUnit of the host application's SDK: the unit a material is priced in.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>The unit a material is priced in.</summary>
    public enum MaterialUnit
    {
        Area,
        Length,
        Linear,
        Volume,
    }
}
