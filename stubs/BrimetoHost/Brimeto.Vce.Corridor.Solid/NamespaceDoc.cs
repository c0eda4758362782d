// Stand-in for the namespace Brimeto.Vce.Corridor.Solid of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Corridor.Solid
{
    internal static class NamespaceDoc
    {
    }
}
