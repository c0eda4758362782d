// The namespace GARTEBEX.UI.Reports.FilterBySE, which the part's files import.
namespace GARTEBEX.UI.Reports.FilterBySE
{
    internal static class NamespaceDoc
    {
    }
}
