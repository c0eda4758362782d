// Stand-in for the namespace Brimeto.Vce.UI.Input.Old.VceEvents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Input.Old.VceEvents
{
    internal static class NamespaceDoc
    {
    }
}
