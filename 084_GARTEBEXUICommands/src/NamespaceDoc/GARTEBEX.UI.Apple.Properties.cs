// The namespace GARTEBEX.UI.Apple.Properties, which the part's files import.
namespace GARTEBEX.UI.Apple.Properties
{
    internal static class NamespaceDoc
    {
    }
}
