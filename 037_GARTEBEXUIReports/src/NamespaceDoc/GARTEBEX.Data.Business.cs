// The namespace GARTEBEX.Data.Business, which the part's files import.
namespace GARTEBEX.Data.Business
{
    internal static class NamespaceDoc
    {
    }
}
