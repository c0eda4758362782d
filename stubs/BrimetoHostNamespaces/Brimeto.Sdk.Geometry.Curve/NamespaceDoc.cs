// Stand-in for the namespace Brimeto.Sdk.Geometry.Curve of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Geometry.Curve
{
    internal static class NamespaceDoc
    {
    }
}
