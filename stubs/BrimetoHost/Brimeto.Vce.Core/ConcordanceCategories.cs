// Stand-in for Brimeto.Vce.Core.ConcordanceCategories of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers under which the concordance holds the project's settings members.</summary>
    public static class ConcordanceCategories
    {
        /// <summary>The feature settings.</summary>
        public const uint Features = (uint)ConcordanceSiteStaticID.SURVEY_FEATURESETTINGS_SNAPINS;
    }
}
