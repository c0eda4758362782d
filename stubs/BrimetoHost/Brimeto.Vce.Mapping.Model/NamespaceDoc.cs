// Stand-in for the namespace Brimeto.Vce.Mapping.Model of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Mapping.Model
{
    internal static class NamespaceDoc
    {
    }
}
