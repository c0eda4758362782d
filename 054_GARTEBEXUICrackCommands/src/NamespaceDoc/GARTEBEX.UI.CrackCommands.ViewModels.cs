// The namespace GARTEBEX.UI.CrackCommands.ViewModels, which the part's files import.
namespace GARTEBEX.UI.CrackCommands.ViewModels
{
    internal static class NamespaceDoc
    {
    }
}
