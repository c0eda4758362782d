// The namespace GARTEBEX.UI.CrackCommands.Properties, which the part's files import.
namespace GARTEBEX.UI.CrackCommands.Properties
{
    internal static class NamespaceDoc
    {
    }
}
