namespace Brimeto.Vce.Data.Import.SketchUp
{
    /// <summary>The names under which the SketchUp export settings are kept in the options.</summary>
    internal static class SkpExportCandidates
    {
        public const string SkpLastFileName = "SkpExport.LastFileName";
        public const string SkpPrefix = "SkpExport.Prefix";
        public const string SkpFileFormat = "SkpExport.FileFormat";
        public const string SkpVersion = "SkpExport.Version";
        public const string skpLinearDistance = "SkpExport.LinearDistance";
        public const string SkpSaveCoordinates = "SkpExport.SaveCoordinates";
    }
}
