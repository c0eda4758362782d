// Stand-in for the namespace Brimeto.Sdk.DiskIO.BaseTypes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DiskIO.BaseTypes
{
    internal static class NamespaceDoc
    {
    }
}
