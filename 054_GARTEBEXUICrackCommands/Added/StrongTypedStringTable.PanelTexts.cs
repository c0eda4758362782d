// Texts of the part's string table that the display settings, renaming and image placing panels read; read as the table
// reads its others (under their own names), so they are not found while the table's resource name stays hidden.
namespace GARTEBEX.UI.CrackCommands
{
    internal partial class StrongTypedStringTable
    {
        internal static string CracksDisplaySettings_ImportFileDescription => ResourceManager.GetString("CracksDisplaySettings_ImportFileDescription", resourceCulture);

        internal static string CracksDisplaySettings_ExportFileDescription => ResourceManager.GetString("CracksDisplaySettings_ExportFileDescription", resourceCulture);

        internal static string ExcludedSubCommands => ResourceManager.GetString("ExcludedSubCommands", resourceCulture);

        internal static string PlaceCrackImages_RowLabel => ResourceManager.GetString("PlaceCrackImages_RowLabel", resourceCulture);
    }
}
