// The namespace GARTEBEX.Data.Converter.MathSupport, which the part's files import.
namespace GARTEBEX.Data.Converter.MathSupport
{
    internal static class NamespaceDoc
    {
    }
}
