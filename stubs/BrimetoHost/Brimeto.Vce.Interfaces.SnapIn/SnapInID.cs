// Stand-in for Brimeto.Vce.Interfaces.SnapIn.SnapInID of the host application's SDK: serial numbers of a project's fixed members.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class SnapInID
    {
        /// <summary>The project's feature settings.</summary>
        public const uint Features = (uint)Brimeto.Vce.Core.ConcordanceSiteStaticID.SURVEY_FEATURESETTINGS_SNAPINS;
    }
}
