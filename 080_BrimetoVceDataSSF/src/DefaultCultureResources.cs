// The part's strings in the default culture, as SsfFeatureReader uses them; they are the part's resource strings.
namespace Brimeto.Vce.Data.SSF
{
    internal static class DefaultCultureResources
    {
        internal static string SsfFeatureReader_ImportWarning_UnrecognizedCode => Resources.SsfFeatureReader_ImportWarning_UnrecognizedCode;
    }
}
