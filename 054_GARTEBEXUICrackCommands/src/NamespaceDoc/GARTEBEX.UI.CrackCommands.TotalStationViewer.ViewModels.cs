// The namespace GARTEBEX.UI.CrackCommands.TotalStationViewer.ViewModels, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.CrackCommands.TotalStationViewer.ViewModels
{
    internal static class NamespaceDoc
    {
    }
}
