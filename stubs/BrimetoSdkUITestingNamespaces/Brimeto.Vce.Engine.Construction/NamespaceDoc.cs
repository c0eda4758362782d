// Stand-in for the namespace Brimeto.Vce.Engine.Construction of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Engine.Construction
{
    internal static class NamespaceDoc
    {
    }
}
