// Stand-in for the namespace Brimeto.Vce.Apps of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Apps
{
    internal static class NamespaceDoc
    {
    }
}
