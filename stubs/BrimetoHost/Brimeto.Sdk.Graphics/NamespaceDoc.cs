// Stand-in for the namespace Brimeto.Sdk.Graphics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Graphics
{
    internal static class NamespaceDoc
    {
    }
}
