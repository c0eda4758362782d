// The namespace GARTEBEX.UI.CrackCommands.Data, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.CrackCommands.Data
{
    internal static class NamespaceDoc
    {
    }
}
