// Stand-in for the namespace Brimeto.Sdk.Global of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Global
{
    internal static class NamespaceDoc
    {
    }
}
