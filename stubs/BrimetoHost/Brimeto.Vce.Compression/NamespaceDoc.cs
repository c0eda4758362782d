// Stand-in for the namespace Brimeto.Vce.Compression of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Compression
{
    internal static class NamespaceDoc
    {
    }
}
