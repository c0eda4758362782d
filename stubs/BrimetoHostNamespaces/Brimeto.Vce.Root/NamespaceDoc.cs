// Stand-in for the namespace Brimeto.Vce.Root of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Root
{
    internal static class NamespaceDoc
    {
    }
}
