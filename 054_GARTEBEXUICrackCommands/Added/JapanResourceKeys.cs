// Added: the command keys of the part's commands, which CracksDisplaySettingsCmd imports from GARTEBEX.Common.JapanResources
// and no file of the first commit holds; written from their callers.
namespace GARTEBEX.Common.JapanResources
{
    public static class JapanResourceKeys
    {
        /// <summary>The key the crack display settings command is registered under.</summary>
        public const string CrackDisplaySettingsCommandKey = "CrackDisplaySettings";
    }
}
