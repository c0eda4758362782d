// Stand-in for the namespace Brimeto.Sdk.Geometry.Curves of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Geometry.Curves
{
    internal static class NamespaceDoc
    {
    }
}
