// Stand-in for the namespace Brimeto.Vce.Codec.Inspected of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Codec.Inspected
{
    internal static class NamespaceDoc
    {
    }
}
