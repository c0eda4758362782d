// Stand-in for the namespace Brimeto.Vce.Utilities.Memory of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utilities.Memory
{
    internal static class NamespaceDoc
    {
    }
}
