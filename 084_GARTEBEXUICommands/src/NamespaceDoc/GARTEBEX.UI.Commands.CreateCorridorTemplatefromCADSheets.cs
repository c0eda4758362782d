// The namespace GARTEBEX.UI.Commands.CreateCorridorTemplatefromCADSheets, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.CreateCorridorTemplatefromCADSheets
{
    internal static class NamespaceDoc
    {
    }
}
