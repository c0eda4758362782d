// Stand-in for the namespace Brimeto.Vce.Application.AdditionalComponents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Application.AdditionalComponents
{
    internal static class NamespaceDoc
    {
    }
}
