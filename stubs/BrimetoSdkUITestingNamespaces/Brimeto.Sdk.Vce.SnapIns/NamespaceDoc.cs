// Stand-in for the namespace Brimeto.Sdk.Vce.SnapIns of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Vce.SnapIns
{
    internal static class NamespaceDoc
    {
    }
}
