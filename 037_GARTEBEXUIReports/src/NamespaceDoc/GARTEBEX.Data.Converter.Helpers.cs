// The namespace GARTEBEX.Data.Converter.Helpers, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Converter.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
