// Stand-in for the namespace Brimeto.Vce.Bindings.Xml of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Bindings.Xml
{
    internal static class NamespaceDoc
    {
    }
}
