// Stand-in for the namespace Brimeto.Vce.UI.Controls.Configuration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.Configuration
{
    internal static class NamespaceDoc
    {
    }
}
