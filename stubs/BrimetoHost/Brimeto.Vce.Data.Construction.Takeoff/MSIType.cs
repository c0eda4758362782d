// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSIType of the host application's SDK: the sections of the material library.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>The sections of the material library (each a child of its root node).</summary>
    public enum MSIType
    {
        Takeoff,
        Site,
        Subgrade,
        Native,
        SiteImprovement,
    }
}
