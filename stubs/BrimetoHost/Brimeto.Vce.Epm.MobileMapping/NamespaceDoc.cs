// Stand-in for the namespace Brimeto.Vce.Epm.MobileMapping of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Epm.MobileMapping
{
    internal static class NamespaceDoc
    {
    }
}
