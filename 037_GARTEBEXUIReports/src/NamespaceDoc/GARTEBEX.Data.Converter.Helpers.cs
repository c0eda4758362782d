// The namespace GARTEBEX.Data.Converter.Helpers, which the part's files import.
namespace GARTEBEX.Data.Converter.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
