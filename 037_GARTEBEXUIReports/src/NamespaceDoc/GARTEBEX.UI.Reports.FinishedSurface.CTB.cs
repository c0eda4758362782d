// The namespace GARTEBEX.UI.Reports.FinishedSurface.CTB, which the part's files import.
namespace GARTEBEX.UI.Reports.FinishedSurface.CTB
{
    internal static class NamespaceDoc
    {
    }
}
