namespace GARTEBEX.Data.Converter.Dorsatra
{
    /// <summary>
    /// The Dorsatra export's strings (the string table of that name is not in the part).
    /// </summary>
    internal static class DorsatraStrings
    {
        internal const string ExportingSttings_ProgressTask_Name = "Exporting";
    }
}
