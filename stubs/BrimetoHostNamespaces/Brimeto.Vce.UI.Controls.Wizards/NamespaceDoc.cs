// Stand-in for the namespace Brimeto.Vce.UI.Controls.Wizards of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.Wizards
{
    internal static class NamespaceDoc
    {
    }
}
