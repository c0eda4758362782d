// Stand-in for the namespace Brimeto.Vce.Hoops of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Hoops
{
    internal static class NamespaceDoc
    {
    }
}
