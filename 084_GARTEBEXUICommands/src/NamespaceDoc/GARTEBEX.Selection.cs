// The namespace GARTEBEX.Selection, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Selection
{
    internal static class NamespaceDoc
    {
    }
}
