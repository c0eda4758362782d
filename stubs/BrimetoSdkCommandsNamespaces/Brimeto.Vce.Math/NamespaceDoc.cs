// Stand-in for the namespace Brimeto.Vce.Math of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Math
{
    internal static class NamespaceDoc
    {
    }
}
