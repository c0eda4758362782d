// Stand-in for the namespace Brimeto.Vce.GraphicsUi of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsUi
{
    internal static class NamespaceDoc
    {
    }
}
