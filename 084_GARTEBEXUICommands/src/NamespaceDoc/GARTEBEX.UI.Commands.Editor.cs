// The namespace GARTEBEX.UI.Commands.Editor, which the part's files import.
namespace GARTEBEX.UI.Commands.Editor
{
    internal static class NamespaceDoc
    {
    }
}
