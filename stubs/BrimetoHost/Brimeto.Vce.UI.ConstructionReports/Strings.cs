// Stand-in for Brimeto.Vce.UI.ConstructionReports.Strings of the host application's SDK: the construction reports' texts its
// callers name (plain texts of the stand-in's choosing).
namespace Brimeto.Vce.UI.ConstructionReports
{
    public static class Strings
    {
        /// <summary>What a material's name is put between in a site improvement column.</summary>
        public static string TakeoffReport_Legend_InSiteMaterial_Start => "(";
        public static string TakeoffReport_Legend_InSiteMaterial_End => ")";
    }
}
