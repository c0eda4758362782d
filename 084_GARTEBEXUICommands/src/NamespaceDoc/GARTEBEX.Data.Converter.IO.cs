// The namespace GARTEBEX.Data.Converter.IO, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Converter.IO
{
    internal static class NamespaceDoc
    {
    }
}
