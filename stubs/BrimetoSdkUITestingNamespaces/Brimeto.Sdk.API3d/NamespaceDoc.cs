// Stand-in for the namespace Brimeto.Sdk.API3d of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.API3d
{
    internal static class NamespaceDoc
    {
    }
}
