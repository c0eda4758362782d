// The namespace GARTEBEX.UI.Data, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Data
{
    internal static class NamespaceDoc
    {
    }
}
