// The part's user setting the SXF
// importer reads, the custom name of the sheet set it imports onto (empty: the drawing's sheet name).
namespace GARTEBEX.Data.Converter.Properties
{
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        public string ImportASCustomSheetName { get; set; } = string.Empty;
    }
}
