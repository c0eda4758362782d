// Stand-in for the namespace Brimeto.Vce.Station of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Station
{
    internal static class NamespaceDoc
    {
    }
}
