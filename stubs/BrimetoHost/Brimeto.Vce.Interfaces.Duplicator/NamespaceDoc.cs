// Stand-in for the namespace Brimeto.Vce.Interfaces.Duplicator of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Duplicator
{
    internal static class NamespaceDoc
    {
    }
}
