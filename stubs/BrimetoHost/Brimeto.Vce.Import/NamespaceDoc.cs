// Stand-in for the namespace Brimeto.Vce.Import of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Import
{
    internal static class NamespaceDoc
    {
    }
}
