// Stand-in for the namespace Brimeto.Vce.RenderModels of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.RenderModels
{
    internal static class NamespaceDoc
    {
    }
}
