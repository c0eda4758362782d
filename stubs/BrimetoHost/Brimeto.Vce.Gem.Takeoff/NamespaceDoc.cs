// Stand-in for the namespace Brimeto.Vce.Gem.Takeoff of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Takeoff
{
    internal static class NamespaceDoc
    {
    }
}
