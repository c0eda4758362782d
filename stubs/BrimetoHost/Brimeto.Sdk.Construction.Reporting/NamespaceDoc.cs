// Stand-in for the namespace Brimeto.Sdk.Construction.Reporting of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.Reporting
{
    internal static class NamespaceDoc
    {
    }
}
