// The namespace GARTEBEX.UI.Commands.Workspace, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.Workspace
{
    internal static class NamespaceDoc
    {
    }
}
