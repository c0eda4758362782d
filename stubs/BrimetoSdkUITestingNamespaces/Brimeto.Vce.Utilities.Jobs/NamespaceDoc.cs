// Stand-in for the namespace Brimeto.Vce.Utilities.Jobs of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utilities.Jobs
{
    internal static class NamespaceDoc
    {
    }
}
