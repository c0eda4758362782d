// Stand-in for the namespace Brimeto.Sdk.NETStandard of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.NETStandard
{
    internal static class NamespaceDoc
    {
    }
}
