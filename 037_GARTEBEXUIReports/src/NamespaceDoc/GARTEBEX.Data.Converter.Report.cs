// The namespace GARTEBEX.Data.Converter.Report, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Converter.Report
{
    internal static class NamespaceDoc
    {
    }
}
