// Stand-in for the namespace Brimeto.Vce.Data.Construction.Job of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Construction.Job
{
    internal static class NamespaceDoc
    {
    }
}
