// Written from its caller (SsfFeatureReader): the part's strings in the default culture, which no file of the first
// commit holds; they are the part's resource strings.
namespace Brimeto.Vce.Data.SSF
{
    internal static class DefaultCultureResources
    {
        internal static string SsfFeatureReader_ImportWarning_UnrecognizedCode => Resources.SsfFeatureReader_ImportWarning_UnrecognizedCode;
    }
}
