// Stand-in for the namespace Brimeto.Vce.Utilities.Adoplement of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utilities.Adoplement
{
    internal static class NamespaceDoc
    {
    }
}
