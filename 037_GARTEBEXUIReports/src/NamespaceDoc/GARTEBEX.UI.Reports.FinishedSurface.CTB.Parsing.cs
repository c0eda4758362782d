// The namespace GARTEBEX.UI.Reports.FinishedSurface.CTB.Parsing, which the part's files import.
namespace GARTEBEX.UI.Reports.FinishedSurface.CTB.Parsing
{
    internal static class NamespaceDoc
    {
    }
}
