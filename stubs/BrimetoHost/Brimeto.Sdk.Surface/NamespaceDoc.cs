// Stand-in for the namespace Brimeto.Sdk.Surface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Surface
{
    internal static class NamespaceDoc
    {
    }
}
