// Stand-in for the namespace Brimeto.Vce.Enumerations.Materials of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Enumerations.Materials
{
    internal static class NamespaceDoc
    {
    }
}
