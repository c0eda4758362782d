// Stand-in for the namespace Brimeto.Sdk.Surface.Coordinates of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Surface.Coordinates
{
    internal static class NamespaceDoc
    {
    }
}
