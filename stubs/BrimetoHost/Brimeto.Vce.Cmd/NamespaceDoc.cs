// Stand-in for the namespace Brimeto.Vce.Cmd of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Cmd
{
    internal static class NamespaceDoc
    {
    }
}
