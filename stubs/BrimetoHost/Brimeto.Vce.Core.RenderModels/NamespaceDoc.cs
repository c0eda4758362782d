// Stand-in for the namespace Brimeto.Vce.Core.RenderModels of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.RenderModels
{
    internal static class NamespaceDoc
    {
    }
}
