// Stand-in for the namespace Brimeto.Vce.Data.SdeStorage.ComponentCreators of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.SdeStorage.ComponentCreators
{
    internal static class NamespaceDoc
    {
    }
}
