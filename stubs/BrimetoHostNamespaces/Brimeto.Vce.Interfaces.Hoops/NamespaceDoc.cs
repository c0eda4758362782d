// Stand-in for the namespace Brimeto.Vce.Interfaces.Hoops of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Hoops
{
    internal static class NamespaceDoc
    {
    }
}
