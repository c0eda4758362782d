// The namespace GARTEBEX.VM.Export.Dorsatra, which the part's files import.
namespace GARTEBEX.VM.Export.Dorsatra
{
    internal static class NamespaceDoc
    {
    }
}
