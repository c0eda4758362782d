// The namespace GARTEBEX.VM.Configuration.GartebexCommonSettings, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.VM.Configuration.GartebexCommonSettings
{
    internal static class NamespaceDoc
    {
    }
}
