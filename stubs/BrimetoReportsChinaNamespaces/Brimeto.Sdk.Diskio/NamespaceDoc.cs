// Stand-in for the namespace Brimeto.Sdk.Diskio of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Diskio
{
    internal static class NamespaceDoc
    {
    }
}
