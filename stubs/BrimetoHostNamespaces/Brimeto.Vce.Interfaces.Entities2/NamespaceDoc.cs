// Stand-in for the namespace Brimeto.Vce.Interfaces.Entities2 of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Entities2
{
    internal static class NamespaceDoc
    {
    }
}
