// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSICategory of the host application's SDK: the category of a material or site improvement in the material library.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>The category of a material or site improvement in the material library.</summary>
    public enum MSICategory
    {
        NotDefined,
        Earthen,
        Misc,
    }
}
