// Stand-in for the namespace Brimeto.Vce.Mvm of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Mvm
{
    internal static class NamespaceDoc
    {
    }
}
