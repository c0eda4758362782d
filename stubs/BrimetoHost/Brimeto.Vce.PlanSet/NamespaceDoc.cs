// Stand-in for the namespace Brimeto.Vce.PlanSet of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.PlanSet
{
    internal static class NamespaceDoc
    {
    }
}
