// The namespace GARTEBEX.UI.Reports.FinishedSurface.CTB, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.FinishedSurface.CTB
{
    internal static class NamespaceDoc
    {
    }
}
