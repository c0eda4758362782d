// Stand-in for the namespace Brimeto.Vce.Partner.Rp8 of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Partner.Rp8
{
    internal static class NamespaceDoc
    {
    }
}
