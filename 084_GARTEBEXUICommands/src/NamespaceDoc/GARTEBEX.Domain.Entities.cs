// The namespace GARTEBEX.Domain.Entities, which the part's files import.
namespace GARTEBEX.Domain.Entities
{
    internal static class NamespaceDoc
    {
    }
}
