// The keys the crack drawing export reads its options and its string
// resources under. Each key is its own name; the string resources themselves are hidden (AssemblyContext) and stay so.
namespace GARTEBEX.Data.Converter.CrackDWG
{
    internal static class Resources
    {
        // Option keys (OptionsManager) and the settings' version property.
        internal const string DwgGroupVersion = nameof(DwgGroupVersion);
        internal const string DefaultExportDwgVersion = nameof(DefaultExportDwgVersion);
        internal const string DefaultDwgExportUnit = nameof(DefaultDwgExportUnit);
        internal const string DefaultDwgExportNotation = nameof(DefaultDwgExportNotation);
        internal const string DefaultDxfExportDamageNotation = nameof(DefaultDxfExportDamageNotation);
        internal const string DefaultDwgExportStitchImages = nameof(DefaultDwgExportStitchImages);

        // String resource keys (AssemblyContext.GetResourceString).
        internal const string CracksDwgDescription = nameof(CracksDwgDescription);
        internal const string NoEntitesSelected = nameof(NoEntitesSelected);
        internal const string NoAbleDataSelected = nameof(NoAbleDataSelected);
        internal const string ExportException = nameof(ExportException);
    }
}
