// The namespace GARTEBEX.Common.LogHelper, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.Common.LogHelper
{
    internal static class NamespaceDoc
    {
    }
}
