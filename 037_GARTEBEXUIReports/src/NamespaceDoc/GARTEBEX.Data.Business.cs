// The namespace GARTEBEX.Data.Business, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Data.Business
{
    internal static class NamespaceDoc
    {
    }
}
