// Stand-in for the namespace Brimeto.Vce.UiCommon of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UiCommon
{
    internal static class NamespaceDoc
    {
    }
}
