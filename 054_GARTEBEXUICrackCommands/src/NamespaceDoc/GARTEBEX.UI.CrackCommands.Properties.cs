// The namespace GARTEBEX.UI.CrackCommands.Properties, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.CrackCommands.Properties
{
    internal static class NamespaceDoc
    {
    }
}
