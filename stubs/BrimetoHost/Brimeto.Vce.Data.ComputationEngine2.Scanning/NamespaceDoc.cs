// Stand-in for the namespace Brimeto.Vce.Data.ComputationEngine2.Scanning of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.ComputationEngine2.Scanning
{
    internal static class NamespaceDoc
    {
    }
}
