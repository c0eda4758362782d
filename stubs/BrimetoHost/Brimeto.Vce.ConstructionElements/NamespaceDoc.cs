// Stand-in for the namespace Brimeto.Vce.ConstructionElements of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ConstructionElements
{
    internal static class NamespaceDoc
    {
    }
}
