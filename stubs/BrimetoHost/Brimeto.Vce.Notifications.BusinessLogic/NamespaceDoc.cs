// Stand-in for the namespace Brimeto.Vce.Notifications.BusinessLogic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Notifications.BusinessLogic
{
    internal static class NamespaceDoc
    {
    }
}
