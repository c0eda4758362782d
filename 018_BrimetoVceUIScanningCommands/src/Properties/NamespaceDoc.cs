// The namespace of this part's settings and resources classes, which several of its files import; its string table is declared in Brimeto.Vce.UI.ScanningCommands.
namespace Brimeto.Vce.UI.ScanningCommands.Properties
{
    internal static class NamespaceDoc
    {
    }
}
