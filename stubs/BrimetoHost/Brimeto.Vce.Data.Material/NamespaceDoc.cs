// Stand-in for the namespace Brimeto.Vce.Data.Material of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Material
{
    internal static class NamespaceDoc
    {
    }
}
