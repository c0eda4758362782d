// The namespace GARTEBEX.UI.Import, which the part's files import.
namespace GARTEBEX.UI.Import
{
    internal static class NamespaceDoc
    {
    }
}
