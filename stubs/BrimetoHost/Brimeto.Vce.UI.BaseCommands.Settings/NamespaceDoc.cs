// Stand-in for the namespace Brimeto.Vce.UI.BaseCommands.Settings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.BaseCommands.Settings
{
    internal static class NamespaceDoc
    {
    }
}
