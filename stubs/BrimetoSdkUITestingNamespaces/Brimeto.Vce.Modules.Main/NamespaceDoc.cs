// Stand-in for the namespace Brimeto.Vce.Modules.Main of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Modules.Main
{
    internal static class NamespaceDoc
    {
    }
}
