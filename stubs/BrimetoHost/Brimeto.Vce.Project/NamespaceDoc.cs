// Stand-in for the namespace Brimeto.Vce.Project of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Project
{
    internal static class NamespaceDoc
    {
    }
}
