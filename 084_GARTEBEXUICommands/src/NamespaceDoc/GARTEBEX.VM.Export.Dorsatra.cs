// The namespace GARTEBEX.VM.Export.Dorsatra, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.VM.Export.Dorsatra
{
    internal static class NamespaceDoc
    {
    }
}
