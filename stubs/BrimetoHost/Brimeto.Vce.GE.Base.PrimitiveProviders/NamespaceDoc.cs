// Stand-in for the namespace Brimeto.Vce.GE.Base.PrimitiveProviders of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GE.Base.PrimitiveProviders
{
    internal static class NamespaceDoc
    {
    }
}
