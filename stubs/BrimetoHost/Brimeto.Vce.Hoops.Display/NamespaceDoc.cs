// Stand-in for the namespace Brimeto.Vce.Hoops.Display of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Hoops.Display
{
    internal static class NamespaceDoc
    {
    }
}
