// Stand-in for the namespace Brimeto.Vce.Tin of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Tin
{
    internal static class NamespaceDoc
    {
    }
}
