// The namespace GARTEBEX.UI.Reports.FilterBySE, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.FilterBySE
{
    internal static class NamespaceDoc
    {
    }
}
