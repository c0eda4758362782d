// Stand-in for the namespace Brimeto.Vce.Interfaces.Scanning.Target of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Scanning.Target
{
    internal static class NamespaceDoc
    {
    }
}
