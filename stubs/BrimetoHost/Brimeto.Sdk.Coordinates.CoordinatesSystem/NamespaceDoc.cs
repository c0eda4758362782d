// Stand-in for the namespace Brimeto.Sdk.Coordinates.CoordinatesSystem of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Coordinates.CoordinatesSystem
{
    internal static class NamespaceDoc
    {
    }
}
