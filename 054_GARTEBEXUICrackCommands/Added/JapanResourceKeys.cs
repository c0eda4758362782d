// The command keys of the part's commands, which CracksDisplaySettingsCmd imports from GARTEBEX.Common.JapanResources.
namespace GARTEBEX.Common.JapanResources
{
    public static class JapanResourceKeys
    {
        /// <summary>The key the crack display settings command is registered under.</summary>
        public const string CrackDisplaySettingsCommandKey = "CrackDisplaySettings";
    }
}
