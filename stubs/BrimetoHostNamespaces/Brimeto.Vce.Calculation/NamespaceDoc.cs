// Stand-in for the namespace Brimeto.Vce.Calculation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Calculation
{
    internal static class NamespaceDoc
    {
    }
}
