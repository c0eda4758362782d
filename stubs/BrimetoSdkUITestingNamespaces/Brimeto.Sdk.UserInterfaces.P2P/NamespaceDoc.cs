// Stand-in for the namespace Brimeto.Sdk.UserInterfaces.P2P of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterfaces.P2P
{
    internal static class NamespaceDoc
    {
    }
}
