// Stand-in for the namespace Brimeto.Sdk.Interfaces.ExportCoordinateDataProvider of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Interfaces.ExportCoordinateDataProvider
{
    internal static class NamespaceDoc
    {
    }
}
