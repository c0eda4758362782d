// Stand-in for the namespace Brimeto.Vce.MobileMapping.Jobs.POSPac of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Jobs.POSPac
{
    internal static class NamespaceDoc
    {
    }
}
