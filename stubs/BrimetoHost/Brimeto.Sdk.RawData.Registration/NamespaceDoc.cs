// Stand-in for the namespace Brimeto.Sdk.RawData.Registration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.RawData.Registration
{
    internal static class NamespaceDoc
    {
    }
}
