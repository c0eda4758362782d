// The namespace GARTEBEX.UI.Reports.CrossSection2dDrawing, which the part's files import.
namespace GARTEBEX.UI.Reports.CrossSection2dDrawing
{
    internal static class NamespaceDoc
    {
    }
}
