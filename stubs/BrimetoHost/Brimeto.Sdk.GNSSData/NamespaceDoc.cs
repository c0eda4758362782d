// Stand-in for the namespace Brimeto.Sdk.GNSSData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.GNSSData
{
    internal static class NamespaceDoc
    {
    }
}
