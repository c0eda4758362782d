// The namespace GARTEBEX.UI.Reports.Reports.FinishedSurfaceCalculate, which the part's files import.
namespace GARTEBEX.UI.Reports.Reports.FinishedSurfaceCalculate
{
    internal static class NamespaceDoc
    {
    }
}
