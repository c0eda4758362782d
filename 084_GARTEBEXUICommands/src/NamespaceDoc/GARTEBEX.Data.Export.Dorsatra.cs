// The namespace GARTEBEX.Data.Export.Dorsatra, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Export.Dorsatra
{
    internal static class NamespaceDoc
    {
    }
}
