// The namespace GARTEBEX.UI.CrackCommands.TotalStationViewer.ViewModels, which the part's files import.
namespace GARTEBEX.UI.CrackCommands.TotalStationViewer.ViewModels
{
    internal static class NamespaceDoc
    {
    }
}
