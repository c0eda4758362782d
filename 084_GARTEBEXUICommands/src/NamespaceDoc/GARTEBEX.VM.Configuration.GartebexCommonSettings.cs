// The namespace GARTEBEX.VM.Configuration.GartebexCommonSettings, which the part's files import.
namespace GARTEBEX.VM.Configuration.GartebexCommonSettings
{
    internal static class NamespaceDoc
    {
    }
}
