// Stand-in for the namespace Brimeto.Vce.Data.Plans of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Plans
{
    internal static class NamespaceDoc
    {
    }
}
