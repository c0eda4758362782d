// The namespace GARTEBEX.Common.LogHelper, which the part's files import.
namespace GARTEBEX.Common.LogHelper
{
    internal static class NamespaceDoc
    {
    }
}
