// The namespace GARTEBEX.UI.Commands.Tolerance, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.Tolerance
{
    internal static class NamespaceDoc
    {
    }
}
