// Stand-in for the namespace Brimeto.Vce.Interfaces.Project of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Project
{
    internal static class NamespaceDoc
    {
    }
}
