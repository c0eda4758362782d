// Stand-in for the namespace Brimeto.Vce.UI.Construction.Takeoff of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Construction.Takeoff
{
    internal static class NamespaceDoc
    {
    }
}
