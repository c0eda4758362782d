// The namespace GARTEBEX.Data.Converter.Report, which the part's files import.
namespace GARTEBEX.Data.Converter.Report
{
    internal static class NamespaceDoc
    {
    }
}
