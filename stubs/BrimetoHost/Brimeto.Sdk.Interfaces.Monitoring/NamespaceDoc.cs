// Stand-in for the namespace Brimeto.Sdk.Interfaces.Monitoring of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Interfaces.Monitoring
{
    internal static class NamespaceDoc
    {
    }
}
