// Stand-in for the namespace Brimeto.Vce.Kernel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Kernel
{
    internal static class NamespaceDoc
    {
    }
}
