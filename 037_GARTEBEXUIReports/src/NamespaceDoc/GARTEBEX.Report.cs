// The namespace GARTEBEX.Report, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Report
{
    internal static class NamespaceDoc
    {
    }
}
