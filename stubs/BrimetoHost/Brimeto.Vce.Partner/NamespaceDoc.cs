// Stand-in for the namespace Brimeto.Vce.Partner of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Partner
{
    internal static class NamespaceDoc
    {
    }
}
