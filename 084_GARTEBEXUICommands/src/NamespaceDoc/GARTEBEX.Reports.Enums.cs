// The namespace GARTEBEX.Reports.Enums, which the part's files import.
namespace GARTEBEX.Reports.Enums
{
    internal static class NamespaceDoc
    {
    }
}
