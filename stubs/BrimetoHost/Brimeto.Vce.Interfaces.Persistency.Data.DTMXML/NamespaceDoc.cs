// Stand-in for the namespace Brimeto.Vce.Interfaces.Persistency.Data.DTMXML of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Persistency.Data.DTMXML
{
    internal static class NamespaceDoc
    {
    }
}
