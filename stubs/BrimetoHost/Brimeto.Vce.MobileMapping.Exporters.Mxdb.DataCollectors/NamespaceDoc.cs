// Stand-in for the namespace Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors
{
    internal static class NamespaceDoc
    {
    }
}
