// The namespace GARTEBEX.UI.Reports.CrossSectionDTM, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Reports.CrossSectionDTM
{
    internal static class NamespaceDoc
    {
    }
}
