// The namespace GARTEBEX.UI.Commands.Tolerance, which the part's files import.
namespace GARTEBEX.UI.Commands.Tolerance
{
    internal static class NamespaceDoc
    {
    }
}
