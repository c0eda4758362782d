// Stand-in for the namespace Brimeto.Vce.Core.IOC of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.IOC
{
    internal static class NamespaceDoc
    {
    }
}
