// The namespace GARTEBEX.UI.Reports.Visitor, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.Visitor
{
    internal static class NamespaceDoc
    {
    }
}
