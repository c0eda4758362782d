// Stand-in for the namespace Brimeto.Sdk.Features.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Features.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
