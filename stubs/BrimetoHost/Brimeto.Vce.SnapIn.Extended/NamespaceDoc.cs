// Stand-in for the namespace Brimeto.Vce.SnapIn.Extended of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapIn.Extended
{
    internal static class NamespaceDoc
    {
    }
}
