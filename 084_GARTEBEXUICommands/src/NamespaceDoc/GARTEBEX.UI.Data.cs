// The namespace GARTEBEX.UI.Data, which the part's files import.
namespace GARTEBEX.UI.Data
{
    internal static class NamespaceDoc
    {
    }
}
