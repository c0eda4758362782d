// The namespace NxtMCLib, which the part's files import: no file of it is in the first commit.
namespace NxtMCLib
{
    internal static class NamespaceDoc
    {
    }
}
