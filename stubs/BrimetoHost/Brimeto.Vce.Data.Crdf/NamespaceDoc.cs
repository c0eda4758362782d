// Stand-in for the namespace Brimeto.Vce.Data.Crdf of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Crdf
{
    internal static class NamespaceDoc
    {
    }
}
