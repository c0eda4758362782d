// The namespace GARTEBEX.UI.Reports.StatusReport, which the part's files import.
namespace GARTEBEX.UI.Reports.StatusReport
{
    internal static class NamespaceDoc
    {
    }
}
