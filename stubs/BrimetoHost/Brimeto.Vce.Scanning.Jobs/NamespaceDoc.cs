// Stand-in for the namespace Brimeto.Vce.Scanning.Jobs of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.Jobs
{
    internal static class NamespaceDoc
    {
    }
}
