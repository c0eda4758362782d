// Stand-in for the namespace Brimeto.Sdk.Geometry.Conversions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Geometry.Conversions
{
    internal static class NamespaceDoc
    {
    }
}
