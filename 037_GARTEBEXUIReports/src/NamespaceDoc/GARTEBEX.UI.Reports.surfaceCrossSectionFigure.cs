// The namespace GARTEBEX.UI.Reports.surfaceCrossSectionFigure, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.surfaceCrossSectionFigure
{
    internal static class NamespaceDoc
    {
    }
}
