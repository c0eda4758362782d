// Stand-in for the namespace Brimeto.Vce.Localizer of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Localizer
{
    internal static class NamespaceDoc
    {
    }
}
