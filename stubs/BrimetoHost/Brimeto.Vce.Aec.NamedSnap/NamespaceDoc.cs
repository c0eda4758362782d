// Stand-in for the namespace Brimeto.Vce.Aec.NamedSnap of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Aec.NamedSnap
{
    internal static class NamespaceDoc
    {
    }
}
