// Stand-in for the namespace Brimeto.Sdk.ConstructionApp.Report of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ConstructionApp.Report
{
    internal static class NamespaceDoc
    {
    }
}
