// Stand-in for the namespace Brimeto.Vce.Interfaces.EmbeddableControl.DrawingAdapter of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.EmbeddableControl.DrawingAdapter
{
    internal static class NamespaceDoc
    {
    }
}
