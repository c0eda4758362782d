// Stand-in for the namespace Brimeto.Vce.ForeignCad.Rendering of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ForeignCad.Rendering
{
    internal static class NamespaceDoc
    {
    }
}
