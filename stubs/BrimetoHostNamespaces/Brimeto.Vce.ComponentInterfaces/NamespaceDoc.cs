// Stand-in for the namespace Brimeto.Vce.ComponentInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ComponentInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
