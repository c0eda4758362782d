// The namespace GARTEBEX.UI.Commands.CreateCorridorTemplatefromCADSheets, which the part's files import.
namespace GARTEBEX.UI.Commands.CreateCorridorTemplatefromCADSheets
{
    internal static class NamespaceDoc
    {
    }
}
