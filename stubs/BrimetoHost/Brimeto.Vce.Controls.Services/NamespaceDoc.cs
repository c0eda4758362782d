// Stand-in for the namespace Brimeto.Vce.Controls.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Controls.Services
{
    internal static class NamespaceDoc
    {
    }
}
