// Stand-in for the namespace Brimeto.Vce.SnapIns of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapIns
{
    internal static class NamespaceDoc
    {
    }
}
