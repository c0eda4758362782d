// Stand-in for the namespace Brimeto.Vce.Utilities.UI of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utilities.UI
{
    internal static class NamespaceDoc
    {
    }
}
