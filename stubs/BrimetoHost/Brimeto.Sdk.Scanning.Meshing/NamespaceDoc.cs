// Stand-in for the namespace Brimeto.Sdk.Scanning.Meshing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Scanning.Meshing
{
    internal static class NamespaceDoc
    {
    }
}
