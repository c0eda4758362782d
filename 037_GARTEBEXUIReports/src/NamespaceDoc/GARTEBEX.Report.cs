// The namespace GARTEBEX.Report, which the part's files import.
namespace GARTEBEX.Report
{
    internal static class NamespaceDoc
    {
    }
}
