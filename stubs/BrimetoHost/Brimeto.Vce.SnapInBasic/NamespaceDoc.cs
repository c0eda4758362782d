// Stand-in for the namespace Brimeto.Vce.SnapInBasic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapInBasic
{
    internal static class NamespaceDoc
    {
    }
}
