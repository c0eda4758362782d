// Stand-in for the namespace Brimeto.Vce.Interfaces.Core.Bases of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Core.Bases
{
    internal static class NamespaceDoc
    {
    }
}
