// Stand-in for the namespace Brimeto.Vce.WorldViewSnapIn of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.WorldViewSnapIn
{
    internal static class NamespaceDoc
    {
    }
}
