// Stand-in for the namespace Brimeto.Vce.UserInterfaces.Command of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UserInterfaces.Command
{
    internal static class NamespaceDoc
    {
    }
}
