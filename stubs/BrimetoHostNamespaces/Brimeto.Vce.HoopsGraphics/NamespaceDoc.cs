// Stand-in for the namespace Brimeto.Vce.HoopsGraphics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.HoopsGraphics
{
    internal static class NamespaceDoc
    {
    }
}
