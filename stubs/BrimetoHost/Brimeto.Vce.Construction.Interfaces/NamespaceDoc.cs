// Stand-in for the namespace Brimeto.Vce.Construction.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
