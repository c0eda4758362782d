// Stand-in for the namespace Brimeto.Vce.UI.Dialogs of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Dialogs
{
    internal static class NamespaceDoc
    {
    }
}
