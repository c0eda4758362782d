// Stand-in for the namespace Brimeto.Vce.Persistency.Formats.XML.DTMXML of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Persistency.Formats.XML.DTMXML
{
    internal static class NamespaceDoc
    {
    }
}
