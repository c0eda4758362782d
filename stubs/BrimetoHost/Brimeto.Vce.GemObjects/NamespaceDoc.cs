// Stand-in for the namespace Brimeto.Vce.GemObjects of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GemObjects
{
    internal static class NamespaceDoc
    {
    }
}
