// Stand-in for the namespace Brimeto.Vce.Interfaces.Graphics.Colors of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Graphics.Colors
{
    internal static class NamespaceDoc
    {
    }
}
