// Stand-in for the namespace Brimeto.Vce.UserInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UserInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
