// Stand-in for the namespace Brimeto.Vce.Data.MobileMapping.VMA of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.MobileMapping.VMA
{
    internal static class NamespaceDoc
    {
    }
}
