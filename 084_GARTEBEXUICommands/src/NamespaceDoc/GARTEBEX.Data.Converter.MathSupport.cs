// The namespace GARTEBEX.Data.Converter.MathSupport, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Converter.MathSupport
{
    internal static class NamespaceDoc
    {
    }
}
