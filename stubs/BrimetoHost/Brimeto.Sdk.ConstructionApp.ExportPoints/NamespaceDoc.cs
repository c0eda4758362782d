// Stand-in for the namespace Brimeto.Sdk.ConstructionApp.ExportPoints of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ConstructionApp.ExportPoints
{
    internal static class NamespaceDoc
    {
    }
}
