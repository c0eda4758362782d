// The namespace GARTEBEX.UI.Reports.StatusReport, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.StatusReport
{
    internal static class NamespaceDoc
    {
    }
}
