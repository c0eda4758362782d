// Stand-in for the namespace Brimeto.Vce.UserInterfaces.ViewCursors of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UserInterfaces.ViewCursors
{
    internal static class NamespaceDoc
    {
    }
}
