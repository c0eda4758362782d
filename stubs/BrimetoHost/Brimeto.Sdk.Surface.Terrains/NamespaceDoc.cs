// Stand-in for the namespace Brimeto.Sdk.Surface.Terrains of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Surface.Terrains
{
    internal static class NamespaceDoc
    {
    }
}
