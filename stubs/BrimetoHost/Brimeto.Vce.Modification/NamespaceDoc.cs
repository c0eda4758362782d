// Stand-in for the namespace Brimeto.Vce.Modification of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Modification
{
    internal static class NamespaceDoc
    {
    }
}
