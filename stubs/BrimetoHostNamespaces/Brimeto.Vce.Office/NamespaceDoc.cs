// Stand-in for the namespace Brimeto.Vce.Office of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Office
{
    internal static class NamespaceDoc
    {
    }
}
