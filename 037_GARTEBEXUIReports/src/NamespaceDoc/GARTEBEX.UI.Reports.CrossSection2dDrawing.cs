// The namespace GARTEBEX.UI.Reports.CrossSection2dDrawing, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.CrossSection2dDrawing
{
    internal static class NamespaceDoc
    {
    }
}
