// Stand-in for the namespace Brimeto.Vce.UI.BaseCommands.Repository of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.BaseCommands.Repository
{
    internal static class NamespaceDoc
    {
    }
}
