// Stand-in for the namespace Brimeto.Vce.UI.Client.Command of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Client.Command
{
    internal static class NamespaceDoc
    {
    }
}
