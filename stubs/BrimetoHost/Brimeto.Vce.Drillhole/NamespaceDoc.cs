// Stand-in for the namespace Brimeto.Vce.Drillhole of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Drillhole
{
    internal static class NamespaceDoc
    {
    }
}
