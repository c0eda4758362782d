// Stand-in for the namespace Brimeto.Vce.RxEvents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.RxEvents
{
    internal static class NamespaceDoc
    {
    }
}
