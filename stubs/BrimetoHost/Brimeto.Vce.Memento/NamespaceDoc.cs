// Stand-in for the namespace Brimeto.Vce.Memento of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Memento
{
    internal static class NamespaceDoc
    {
    }
}
