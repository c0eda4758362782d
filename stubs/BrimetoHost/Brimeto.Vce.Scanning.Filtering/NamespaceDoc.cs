// Stand-in for the namespace Brimeto.Vce.Scanning.Filtering of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.Filtering
{
    internal static class NamespaceDoc
    {
    }
}
