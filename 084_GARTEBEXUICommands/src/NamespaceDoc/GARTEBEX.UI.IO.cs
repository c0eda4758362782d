// The namespace GARTEBEX.UI.IO, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.IO
{
    internal static class NamespaceDoc
    {
    }
}
