// The namespace GARTEBEX.UI.Misc, which the part's files import.
namespace GARTEBEX.UI.Misc
{
    internal static class NamespaceDoc
    {
    }
}
