// The namespace GARTEBEX.UI.Reports.Visitor, which the part's files import.
namespace GARTEBEX.UI.Reports.Visitor
{
    internal static class NamespaceDoc
    {
    }
}
