// Stand-in for the namespace Brimeto.Vce.Resources of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Resources
{
    internal static class NamespaceDoc
    {
    }
}
