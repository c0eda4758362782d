// Stand-in for the namespace Brimeto.Sdk.Data.Scanning of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Data.Scanning
{
    internal static class NamespaceDoc
    {
    }
}
