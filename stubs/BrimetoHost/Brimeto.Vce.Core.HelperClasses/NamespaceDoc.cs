// Stand-in for the namespace Brimeto.Vce.Core.HelperClasses of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.HelperClasses
{
    internal static class NamespaceDoc
    {
    }
}
