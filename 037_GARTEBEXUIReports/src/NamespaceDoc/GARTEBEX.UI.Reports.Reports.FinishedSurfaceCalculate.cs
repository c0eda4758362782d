// The namespace GARTEBEX.UI.Reports.Reports.FinishedSurfaceCalculate, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.Reports.FinishedSurfaceCalculate
{
    internal static class NamespaceDoc
    {
    }
}
