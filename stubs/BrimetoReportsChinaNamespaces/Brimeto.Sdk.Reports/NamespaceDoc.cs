// Stand-in for the namespace Brimeto.Sdk.Reports of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Reports
{
    internal static class NamespaceDoc
    {
    }
}
