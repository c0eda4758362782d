// Stand-in for the namespace Brimeto.Vce.Reports.Reports.CustomerQuantities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Reports.Reports.CustomerQuantities
{
    internal static class NamespaceDoc
    {
    }
}
