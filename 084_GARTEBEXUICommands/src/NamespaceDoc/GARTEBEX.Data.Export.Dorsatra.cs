// The namespace GARTEBEX.Data.Export.Dorsatra, which the part's files import.
namespace GARTEBEX.Data.Export.Dorsatra
{
    internal static class NamespaceDoc
    {
    }
}
