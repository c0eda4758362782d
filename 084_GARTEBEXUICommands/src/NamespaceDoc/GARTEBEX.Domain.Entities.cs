// The namespace GARTEBEX.Domain.Entities, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Domain.Entities
{
    internal static class NamespaceDoc
    {
    }
}
