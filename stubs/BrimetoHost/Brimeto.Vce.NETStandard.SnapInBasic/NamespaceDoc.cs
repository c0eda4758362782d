// Stand-in for the namespace Brimeto.Vce.NETStandard.SnapInBasic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.NETStandard.SnapInBasic
{
    internal static class NamespaceDoc
    {
    }
}
