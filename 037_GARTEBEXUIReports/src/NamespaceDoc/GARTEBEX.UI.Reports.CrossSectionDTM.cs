// The namespace GARTEBEX.UI.Reports.CrossSectionDTM, which the part's files import.
namespace GARTEBEX.UI.Reports.CrossSectionDTM
{
    internal static class NamespaceDoc
    {
    }
}
