// Stand-in for the namespace Brimeto.Vce.Tools.Main of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Tools.Main
{
    internal static class NamespaceDoc
    {
    }
}
