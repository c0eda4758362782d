// Stand-in for the namespace Brimeto.Vce.Utils.JobMode of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utils.JobMode
{
    internal static class NamespaceDoc
    {
    }
}
