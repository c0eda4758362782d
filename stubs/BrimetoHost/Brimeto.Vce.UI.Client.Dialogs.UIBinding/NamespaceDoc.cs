// Stand-in for the namespace Brimeto.Vce.UI.Client.Dialogs.UIBinding of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Client.Dialogs.UIBinding
{
    internal static class NamespaceDoc
    {
    }
}
