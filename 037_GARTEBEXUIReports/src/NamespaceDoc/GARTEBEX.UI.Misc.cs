// The namespace GARTEBEX.UI.Misc, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Misc
{
    internal static class NamespaceDoc
    {
    }
}
