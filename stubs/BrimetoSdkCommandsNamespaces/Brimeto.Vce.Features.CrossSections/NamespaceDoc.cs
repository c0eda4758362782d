// Stand-in for the namespace Brimeto.Vce.Features.CrossSections of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Features.CrossSections
{
    internal static class NamespaceDoc
    {
    }
}
