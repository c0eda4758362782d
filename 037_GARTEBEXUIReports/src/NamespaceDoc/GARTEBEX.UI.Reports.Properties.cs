// The namespace GARTEBEX.UI.Reports.Properties, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.Properties
{
    internal static class NamespaceDoc
    {
    }
}
