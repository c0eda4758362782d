// Stand-in for the namespace Brimeto.Vis.GraphicsModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.GraphicsModel
{
    internal static class NamespaceDoc
    {
    }
}
