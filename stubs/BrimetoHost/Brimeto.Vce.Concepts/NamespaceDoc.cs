// Stand-in for the namespace Brimeto.Vce.Concepts of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Concepts
{
    internal static class NamespaceDoc
    {
    }
}
