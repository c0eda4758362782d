// The namespace NxtMCLib, which the part's files import.
namespace NxtMCLib
{
    internal static class NamespaceDoc
    {
    }
}
