// The namespace GARTEBEX.UI.IO, which the part's files import.
namespace GARTEBEX.UI.IO
{
    internal static class NamespaceDoc
    {
    }
}
