// Stand-in for the namespace Brimeto.Sdk.DesignElements of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DesignElements
{
    internal static class NamespaceDoc
    {
    }
}
