// Stand-in for the namespace Brimeto.Vce.Messier of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Messier
{
    internal static class NamespaceDoc
    {
    }
}
