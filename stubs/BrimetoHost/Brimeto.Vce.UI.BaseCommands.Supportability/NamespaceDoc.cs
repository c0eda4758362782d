// Stand-in for the namespace Brimeto.Vce.UI.BaseCommands.Supportability of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.BaseCommands.Supportability
{
    internal static class NamespaceDoc
    {
    }
}
