// Stand-in for the namespace Brimeto.Vce.HandleManagement of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.HandleManagement
{
    internal static class NamespaceDoc
    {
    }
}
