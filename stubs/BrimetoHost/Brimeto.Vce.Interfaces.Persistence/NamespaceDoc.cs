// Stand-in for the namespace Brimeto.Vce.Interfaces.Persistence of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Persistence
{
    internal static class NamespaceDoc
    {
    }
}
