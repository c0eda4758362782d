// Stand-in for the namespace Brimeto.Sdk.DataAccess.Storage.Coordinates of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DataAccess.Storage.Coordinates
{
    internal static class NamespaceDoc
    {
    }
}
