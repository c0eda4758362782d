// The namespace GARTEBEX.UI.Reports.surfaceCrossSectionFigure, which the part's files import.
namespace GARTEBEX.UI.Reports.surfaceCrossSectionFigure
{
    internal static class NamespaceDoc
    {
    }
}
