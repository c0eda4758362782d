// Stand-in for the namespace Brimeto.GIS.Exchange3 of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.GIS.Exchange3
{
    internal static class NamespaceDoc
    {
    }
}
