// Stand-in for the namespace Brimeto.Vce.Main of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Main
{
    internal static class NamespaceDoc
    {
    }
}
