// Stand-in for the namespace Brimeto.Vce.Work of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Work
{
    internal static class NamespaceDoc
    {
    }
}
