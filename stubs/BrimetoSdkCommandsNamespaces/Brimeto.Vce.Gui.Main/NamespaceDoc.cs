// Stand-in for the namespace Brimeto.Vce.Gui.Main of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gui.Main
{
    internal static class NamespaceDoc
    {
    }
}
