// Stand-in for the namespace Brimeto.Vce.Epm of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Epm
{
    internal static class NamespaceDoc
    {
    }
}
