// Stand-in for the namespace Brimeto.Sdk.Coordinates.GlobalDatums of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Coordinates.GlobalDatums
{
    internal static class NamespaceDoc
    {
    }
}
