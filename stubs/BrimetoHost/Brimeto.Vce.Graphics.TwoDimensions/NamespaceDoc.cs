// Stand-in for the namespace Brimeto.Vce.Graphics.TwoDimensions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Graphics.TwoDimensions
{
    internal static class NamespaceDoc
    {
    }
}
