// Stand-in for the namespace Brimeto.Vce.Core.ModelEntities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.ModelEntities
{
    internal static class NamespaceDoc
    {
    }
}
