// The namespace GARTEBEX.UI.Reports.Properties, which the part's files import.
namespace GARTEBEX.UI.Reports.Properties
{
    internal static class NamespaceDoc
    {
    }
}
