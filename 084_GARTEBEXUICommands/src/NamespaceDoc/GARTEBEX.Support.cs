// The namespace GARTEBEX.Support, which the part's files import.
namespace GARTEBEX.Support
{
    internal static class NamespaceDoc
    {
    }
}
