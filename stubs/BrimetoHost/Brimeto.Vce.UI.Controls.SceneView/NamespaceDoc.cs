// Stand-in for the namespace Brimeto.Vce.UI.Controls.SceneView of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.SceneView
{
    internal static class NamespaceDoc
    {
    }
}
