// The namespace GARTEBEX.UI.Commands.Editor, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.Editor
{
    internal static class NamespaceDoc
    {
    }
}
