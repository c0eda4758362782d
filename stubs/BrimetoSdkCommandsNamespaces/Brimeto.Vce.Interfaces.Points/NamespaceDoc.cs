// Stand-in for the namespace Brimeto.Vce.Interfaces.Points of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Points
{
    internal static class NamespaceDoc
    {
    }
}
