// Stand-in for the namespace Brimeto.Vce.Gst of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gst
{
    internal static class NamespaceDoc
    {
    }
}
