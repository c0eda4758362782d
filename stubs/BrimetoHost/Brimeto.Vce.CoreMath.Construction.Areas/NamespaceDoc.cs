// Stand-in for the namespace Brimeto.Vce.CoreMath.Construction.Areas of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.CoreMath.Construction.Areas
{
    internal static class NamespaceDoc
    {
    }
}
