// Stand-in for the namespace Brimeto.Sdk.CustomInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.CustomInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
