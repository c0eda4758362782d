// Stand-in for the namespace Brimeto.Coordinates of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Coordinates
{
    internal static class NamespaceDoc
    {
    }
}
