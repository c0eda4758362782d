// The namespace GARTEBEX.Data.Converter.IO, which the part's files import.
namespace GARTEBEX.Data.Converter.IO
{
    internal static class NamespaceDoc
    {
    }
}
