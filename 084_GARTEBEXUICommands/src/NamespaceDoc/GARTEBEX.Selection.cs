// The namespace GARTEBEX.Selection, which the part's files import.
namespace GARTEBEX.Selection
{
    internal static class NamespaceDoc
    {
    }
}
