// The namespace GARTEBEX.UI.CrackCommands.Data, which the part's files import.
namespace GARTEBEX.UI.CrackCommands.Data
{
    internal static class NamespaceDoc
    {
    }
}
