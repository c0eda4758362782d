// The namespace GARTEBEX.Reports.Enums, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Reports.Enums
{
    internal static class NamespaceDoc
    {
    }
}
