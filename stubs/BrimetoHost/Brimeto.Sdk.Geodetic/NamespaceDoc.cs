// Stand-in for the namespace Brimeto.Sdk.Geodetic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Geodetic
{
    internal static class NamespaceDoc
    {
    }
}
