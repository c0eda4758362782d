// Stand-in for the namespace Brimeto.Vce.UI.Results of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Results
{
    internal static class NamespaceDoc
    {
    }
}
