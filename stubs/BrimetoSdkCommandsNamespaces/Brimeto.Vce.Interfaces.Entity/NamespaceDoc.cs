// Stand-in for the namespace Brimeto.Vce.Interfaces.Entity of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Entity
{
    internal static class NamespaceDoc
    {
    }
}
