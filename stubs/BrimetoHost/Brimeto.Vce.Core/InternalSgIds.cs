// Stand-in for Brimeto.Vce.Core.InternalSgIds of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers of members the host keeps in every project.</summary>
    public static class InternalSgIds
    {
        /// <summary>The project's feature settings (where the stand-in's project registers them).</summary>
        public const uint enFeatureSettingsType = (uint)ConcordanceSiteStaticID.SURVEY_FEATURESETTINGS_SNAPINS;
    }
}
