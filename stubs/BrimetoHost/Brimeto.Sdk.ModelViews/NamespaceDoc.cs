// Stand-in for the namespace Brimeto.Sdk.ModelViews of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ModelViews
{
    internal static class NamespaceDoc
    {
    }
}
