// Stand-in for the namespace Brimeto.Sdk.DependencyInjection of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DependencyInjection
{
    internal static class NamespaceDoc
    {
    }
}
