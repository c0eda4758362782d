// Stand-in for the namespace Brimeto.Vce.Domain.ComputedMaterials of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Domain.ComputedMaterials
{
    internal static class NamespaceDoc
    {
    }
}
