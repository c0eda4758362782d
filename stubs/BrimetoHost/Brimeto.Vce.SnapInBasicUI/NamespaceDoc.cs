// Stand-in for the namespace Brimeto.Vce.SnapInBasicUI of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapInBasicUI
{
    internal static class NamespaceDoc
    {
    }
}
