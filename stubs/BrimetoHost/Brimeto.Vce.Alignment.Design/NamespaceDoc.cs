// Stand-in for the namespace Brimeto.Vce.Alignment.Design of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Alignment.Design
{
    internal static class NamespaceDoc
    {
    }
}
