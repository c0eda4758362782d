// The namespace GARTEBEX.UI.Apple.Properties, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Apple.Properties
{
    internal static class NamespaceDoc
    {
    }
}
