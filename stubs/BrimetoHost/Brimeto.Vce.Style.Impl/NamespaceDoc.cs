// Stand-in for the namespace Brimeto.Vce.Style.Impl of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Style.Impl
{
    internal static class NamespaceDoc
    {
    }
}
