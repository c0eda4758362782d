// Stand-in for the namespace Brimeto.Sdk.Report of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Report
{
    internal static class NamespaceDoc
    {
    }
}
