// Stand-in for the namespace Brimeto.Sdk.RawData.XS of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.RawData.XS
{
    internal static class NamespaceDoc
    {
    }
}
