// The namespace GARTEBEX.Support, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Support
{
    internal static class NamespaceDoc
    {
    }
}
