// Stand-in for the namespace Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.Mx9 of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.Mx9
{
    internal static class NamespaceDoc
    {
    }
}
