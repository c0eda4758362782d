// Stand-in for the namespace Brimeto.Vce.UI.UserCommand of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UserCommand
{
    internal static class NamespaceDoc
    {
    }
}
