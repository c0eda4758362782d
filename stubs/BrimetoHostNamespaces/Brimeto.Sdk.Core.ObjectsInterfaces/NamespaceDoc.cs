// Stand-in for the namespace Brimeto.Sdk.Core.ObjectsInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Core.ObjectsInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
