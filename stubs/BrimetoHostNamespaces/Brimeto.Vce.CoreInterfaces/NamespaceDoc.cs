// Stand-in for the namespace Brimeto.Vce.CoreInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.CoreInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
