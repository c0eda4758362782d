// Stand-in for the namespace Brimeto.Vce.Persistency.Formats.XML.VirtualGemXML of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Persistency.Formats.XML.VirtualGemXML
{
    internal static class NamespaceDoc
    {
    }
}
