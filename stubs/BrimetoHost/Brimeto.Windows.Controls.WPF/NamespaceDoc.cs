// Stand-in for the namespace Brimeto.Windows.Controls.WPF of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Windows.Controls.WPF
{
    internal static class NamespaceDoc
    {
    }
}
