// The namespace GARTEBEX.UI.Import, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Import
{
    internal static class NamespaceDoc
    {
    }
}
