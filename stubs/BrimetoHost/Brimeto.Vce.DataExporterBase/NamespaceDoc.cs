// Stand-in for the namespace Brimeto.Vce.DataExporterBase of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DataExporterBase
{
    internal static class NamespaceDoc
    {
    }
}
