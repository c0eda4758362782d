// Stand-in for the namespace Brimeto.Vce.Projects of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Projects
{
    internal static class NamespaceDoc
    {
    }
}
