// Stand-in for the namespace Brimeto.Vce.Data.ComputationEngine2.Computation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.ComputationEngine2.Computation
{
    internal static class NamespaceDoc
    {
    }
}
