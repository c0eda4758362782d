// Stand-in for the namespace Brimeto.Vce.UserInterface.ViewSupport of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UserInterface.ViewSupport
{
    internal static class NamespaceDoc
    {
    }
}
