// Stand-in for Brimeto.Vce.Interfaces.Construction.MaterialUnit of the host application's SDK: the unit a material is priced in
// (its callers name it in this namespace; it held a place in Brimeto.Vce.Data.Construction.Materials before they were joined).
namespace Brimeto.Vce.Interfaces.Construction
{
    /// <summary>The unit a material is priced in.</summary>
    public enum MaterialUnit
    {
        Area,
        Length,
        Linear = Length,
        Volume,
    }
}
