// The namespace GARTEBEX.UI.Commands.Workspace, which the part's files import.
namespace GARTEBEX.UI.Commands.Workspace
{
    internal static class NamespaceDoc
    {
    }
}
